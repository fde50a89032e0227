using UnityEngine;

/// <summary>
/// Loads a prefab by path and instantiates it under its owner, then calls the load delegate with
/// the instance and the three parameters; a UI item load (m_delUIItemLoad) also gets the instance
/// with its parameter. If the owner was destroyed meanwhile, the instance is dropped unseen.
/// </summary>
public class PrefabLoadTask : BaseLoadTask
{
    public delegate void OnPrefabLoadDelegate(GameObject instGo, object param1, object param2, object param3);

    public string m_strPath;
    public OnPrefabLoadDelegate m_delPrefabLoad;
    public UILoadTask.OnLoadUIItemDelegate m_delUIItemLoad;
    public GameObject m_Owner;
    public object m_Param1;
    public object m_Param2;
    public object m_Param3;
    public GameObject InstGO;

    private readonly bool m_bHasOwner;

    public PrefabLoadTask(string strPath, OnPrefabLoadDelegate delFun, GameObject owner, object param1 = null, object param2 = null, object param3 = null)
    {
        m_strPath = strPath;
        m_delPrefabLoad = delFun;
        m_Owner = owner;
        m_bHasOwner = owner != null;
        m_Param1 = param1;
        m_Param2 = param2;
        m_Param3 = param3;
    }

    public override void Execute()
    {
        UnityEngine.Object asset = ResourceManager.LoadResource(m_strPath);
        if (asset == null)
        {
            LogModule.ErrorLog("PrefabLoadTask: no asset at " + m_strPath);
            return;
        }
        if (m_bHasOwner && m_Owner == null)
        {
            return;
        }
        InstGO = UnityEngine.Object.Instantiate(asset) as GameObject;
        if (InstGO == null)
        {
            return;
        }
        if (m_Owner != null)
        {
            InstGO.transform.parent = m_Owner.transform;
            InstGO.transform.localPosition = Vector3.zero;
            InstGO.transform.localScale = Vector3.one;
        }
        if (m_delPrefabLoad != null)
        {
            m_delPrefabLoad(InstGO, m_Param1, m_Param2, m_Param3);
        }
        if (m_delUIItemLoad != null)
        {
            m_delUIItemLoad(InstGO, m_Param2);
        }
    }
}
