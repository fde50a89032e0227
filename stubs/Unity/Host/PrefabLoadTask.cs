// Stand-in for the host project's prefab load (PrefabLoadTask): makes an instance of a prefab under an owner and calls back.
using UnityEngine;

public class PrefabLoadTask : LoadTask
{
    public delegate void OnPrefabLoadDelegate(GameObject instGo, object param1, object param2, object param3);

    public readonly OnPrefabLoadDelegate m_delFun;
    public readonly GameObject m_ParentObj;
    public readonly object m_Param1;
    public readonly object m_Param2;
    public readonly object m_Param3;
    /// <summary>The UI item callback the caller keeps with the task.</summary>
    public UILoadTask.OnLoadUIItemDelegate m_delUIItemLoad;

    public PrefabLoadTask(string path, OnPrefabLoadDelegate delFun, GameObject parent, object param1 = null, object param2 = null, object param3 = null)
        : base(path, (int)ASSETBUNDLE_PRIORITY.AP_NORMAL)
    {
        m_delFun = delFun;
        m_ParentObj = parent;
        m_Param1 = param1;
        m_Param2 = param2;
        m_Param3 = param3;
    }

    public override void Execute()
    {
        GameObject inst = Instantiate(m_ParentObj);
        if (m_delFun != null)
        {
            m_delFun(inst, m_Param1, m_Param2, m_Param3);
        }
    }
}
