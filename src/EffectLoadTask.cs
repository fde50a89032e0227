using UnityEngine;

/// <summary>
/// Loads an effect prefab, instantiates it under its owner and hands the task back to
/// OnEffectLoad, which reads the instance (InstGO) and the parameters it was given. A positive
/// life time (milliseconds) removes the instance again after that time.
/// </summary>
public class EffectLoadTask : BaseLoadTask
{
    public enum Type
    {
        ParticleSystem,
    }

    public delegate void OnEffectLoad(EffectLoadTask vTask);

    public string m_strPath;
    public GameObject m_OwnerObj;
    public int m_nEffectId;
    public string m_strGroupName;
    public object m_Data_param;
    public int m_nLifeTime;
    public int m_nDelayTime;
    public OnEffectLoad m_delLoad;
    public GameObject m_ParentObj;
    public object m_Param;
    public GameObject InstGO;

    public EffectLoadTask(string strPath, GameObject ownerObj, int nEffectId, string strGroupName, object dataParam, int nLifeTime, int nDelayTime, OnEffectLoad delLoad, GameObject parentObj, object param)
    {
        m_strPath = strPath;
        m_OwnerObj = ownerObj;
        m_nEffectId = nEffectId;
        m_strGroupName = strGroupName;
        m_Data_param = dataParam;
        m_nLifeTime = nLifeTime;
        m_nDelayTime = nDelayTime;
        m_delLoad = delLoad;
        m_ParentObj = parentObj;
        m_Param = param;
    }

    public override void Execute()
    {
        UnityEngine.Object asset = ResourceManager.LoadResource(m_strPath);
        if (asset == null)
        {
            LogModule.ErrorLog("EffectLoadTask: no effect at " + m_strPath);
            return;
        }
        InstGO = UnityEngine.Object.Instantiate(asset) as GameObject;
        if (InstGO == null)
        {
            return;
        }
        int nSlash = m_strPath.LastIndexOf('/');
        InstGO.name = nSlash >= 0 ? m_strPath.Substring(nSlash + 1) : m_strPath;
        if (m_OwnerObj != null)
        {
            InstGO.transform.parent = m_OwnerObj.transform;
            InstGO.transform.localPosition = Vector3.zero;
        }
        if (m_nLifeTime > 0)
        {
            GameObject inst = InstGO;
            TimerManager.Inst.CreateTimer(m_nLifeTime / 1000f, 0, 1, false, delegate (object o)
            {
                if (inst != null)
                {
                    UnityEngine.Object.Destroy(inst);
                }
            });
        }
        if (m_delLoad != null)
        {
            m_delLoad(this);
        }
    }
}
