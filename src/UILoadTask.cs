using System;
using UnityEngine;

/// <summary>
/// Loads one window prefab for UIManager. The host's loader (_actExecute, set at start-up to
/// ResourceLoadDel.OnLoadUI) fetches the asset by path; the instance is named after the window so
/// that UIManager finds its logic, and UIManager.DoAddUI places it and runs the open callback.
/// </summary>
public class UILoadTask : BaseLoadTask
{
    public delegate void OnOpenUIDelegate(bool bSuccess, object[] param);

    public delegate void OnLoadUIItemDelegate(GameObject resItem, object param);

    /// <summary>Host loader: loads the asset at the path and calls back with it (null if none).</summary>
    public static Action<string, Action<UnityEngine.Object>> _actExecute;

    public string m_strPath;
    public UIPathData m_UIData;
    public OnOpenUIDelegate m_delOpenUI;
    public object[] m_Param;

    public UILoadTask(string strPath, UIPathData uiData, OnOpenUIDelegate delOpenUI, object[] param)
    {
        m_strPath = strPath;
        m_UIData = uiData;
        m_delOpenUI = delOpenUI;
        m_Param = param;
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
        GameObject window = null;
        if (asset != null)
        {
            window = UnityEngine.Object.Instantiate(asset) as GameObject;
            if (window != null)
            {
                window.name = m_UIData.name;
            }
        }
        UIManager manager = UIManager.Instance();
        if (manager == null)
        {
            return;
        }
        manager.DoAddUI(m_UIData, window, m_delOpenUI, false, m_Param);
    }
}
