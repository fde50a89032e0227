// Stand-in for the host project's window load (UILoadTask): loads one UI window prefab; the hot-fix code's hook places it.
using System;
using UnityEngine;

public class UILoadTask : LoadTask
{
    public delegate void OnOpenUIDelegate(bool bSuccess, object[] param);
    public delegate void OnLoadUIItemDelegate(GameObject resItem, object param);

    /// <summary>The hot-fix code's handler that loads the window and adds it to the UI.</summary>
    public static Action<UILoadTask> _actExecute;

    /// <summary>The hot-fix code's description of the window (its UIPathData).</summary>
    public readonly object m_UIData;
    public readonly OnOpenUIDelegate m_delOpenUI;
    public readonly object[] m_Param;

    public UILoadTask(string path, object uiData, OnOpenUIDelegate delOpenUI, object[] param)
        : base(path, (int)ASSETBUNDLE_PRIORITY.AP_HIGHEST)
    {
        m_UIData = uiData;
        m_delOpenUI = delOpenUI;
        m_Param = param;
    }

    /// <summary>Loads the window prefab (a blank placeholder when it is missing).</summary>
    public GameObject LoadPrefab()
    {
        return LoadAsset() as GameObject;
    }

    public override void Execute()
    {
        if (_actExecute != null)
        {
            _actExecute(this);
        }
        else if (m_delOpenUI != null)
        {
            m_delOpenUI(false, m_Param);
        }
    }
}
