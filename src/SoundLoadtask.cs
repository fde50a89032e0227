using System;
using UnityEngine;

/// <summary>
/// Loads one sound clip through the host's sound loader (_actExecute, set at start-up to
/// ResourceLoadDel.OnLoadSound) and hands the clip (null if missing) to its callback.
/// </summary>
public class SoundLoadtask : BaseLoadTask
{
    /// <summary>Host loader: loads the asset at the path and calls back with it (null if none).</summary>
    public static Action<string, Action<UnityEngine.Object>> _actExecute;

    public string m_strPath;
    public Action<AudioClip> m_delLoaded;

    public SoundLoadtask(string strPath, Action<AudioClip> delLoaded)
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
            OnAssetLoaded(ResourceManager.LoadResource(m_strPath, typeof(AudioClip)));
        }
    }

    private void OnAssetLoaded(UnityEngine.Object asset)
    {
        if (m_delLoaded != null)
        {
            m_delLoaded(asset as AudioClip);
        }
    }
}
