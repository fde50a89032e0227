using System;
using UnityEngine;

/// <summary>
/// Loads a story animation prefab through the host's loader (_actExecute, set at start-up to
/// ResourceLoadDel.OnLoadStoryAnimation), instantiates it and hands the instance to its callback.
/// </summary>
public class StoryAnimationLoadTask : BaseLoadTask
{
    /// <summary>Host loader: loads the asset at the path and calls back with it (null if none).</summary>
    public static Action<string, Action<UnityEngine.Object>> _actExecute;

    public string m_strPath;
    public Action<GameObject> m_delLoaded;

    public StoryAnimationLoadTask(string strPath, Action<GameObject> delLoaded)
    {
        m_strPath = strPath;
        m_delLoaded = delLoaded;
    }

    public override void Execute()
    {
        if (_actExecute != null)
        {
            _actExecute(m_strPath, OnAssetLoaded);
        }
        else
        {
            OnAssetLoaded(ResourceManager.LoadResource(m_strPath));
        }
    }

    private void OnAssetLoaded(UnityEngine.Object asset)
    {
        GameObject inst = asset != null ? UnityEngine.Object.Instantiate(asset) as GameObject : null;
        if (m_delLoaded != null)
        {
            m_delLoaded(inst);
        }
    }
}
