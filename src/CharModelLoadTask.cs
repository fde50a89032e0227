using System;
using UnityEngine;

/// <summary>
/// Loads a model prefab through the host's model loader (_actExecute, set at start-up to
/// ResourceLoadDel.OnLoadModel), instantiates it under its parent on the given layer and calls
/// LoadSingleFinish with the model's name, the instance and the three parameters.
/// </summary>
public class CharModelLoadTask : BaseLoadTask
{
    public delegate void LoadSingleFinish(string modelName, GameObject resObj, object param1, object param2, object param3);

    /// <summary>Host loader: loads the asset at the path and calls back with it (null if none).</summary>
    public static Action<string, Action<UnityEngine.Object>> _actExecute;

    public int m_nLayer;
    public GameObject m_Parent;
    public LoadSingleFinish m_delFinish;
    public object m_Param1;
    public object m_Param2;
    public object m_Param3;

    public CharModelLoadTask(string strPath, int nLayer, GameObject parent, LoadSingleFinish delFinish, object param1 = null, object param2 = null, object param3 = null)
    {
        m_strPath = strPath;
        m_nLayer = nLayer;
        m_Parent = parent;
        m_delFinish = delFinish;
        m_Param1 = param1;
        m_Param2 = param2;
        m_Param3 = param3;
    }

    /// <summary>
    /// A model of an object kind (a UI model, ...): it takes the layer of the parent it goes under.
    /// </summary>
    public CharModelLoadTask(string strPath, Games.GlobeDefine.GameDefine_Globe.OBJ_TYPE objType, GameObject parent, LoadSingleFinish delFinish, object param1 = null, object param2 = null, object param3 = null)
        : this(strPath, parent != null ? parent.layer : 0, parent, delFinish, param1, param2, param3)
    {
    }

    public string ModelName
    {
        get
        {
            int nSlash = m_strPath.LastIndexOf('/');
            return nSlash >= 0 ? m_strPath.Substring(nSlash + 1) : m_strPath;
        }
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
        if (asset == null)
        {
            LogModule.ErrorLog("CharModelLoadTask: no model at " + m_strPath);
            return;
        }
        GameObject resObj = UnityEngine.Object.Instantiate(asset) as GameObject;
        if (resObj == null)
        {
            return;
        }
        if (m_Parent != null)
        {
            resObj.transform.parent = m_Parent.transform;
            resObj.transform.localPosition = Vector3.zero;
            resObj.transform.localRotation = Quaternion.identity;
            resObj.transform.localScale = Vector3.one;
        }
        NGUITools.SetChildLayer(resObj.transform, m_nLayer);
        if (m_delFinish != null)
        {
            m_delFinish(ModelName, resObj, m_Param1, m_Param2, m_Param3);
        }
    }
}
