// Stand-in for the host project's effect load (EffectLoadTask): makes an instance of an effect prefab under a parent and hands the task back.
using UnityEngine;

public class EffectLoadTask : LoadTask
{
    public delegate void OnEffectLoad(EffectLoadTask task);

    /// <summary>What an effect is made of.</summary>
    public enum Type
    {
        ParticleSystem,
    }

    public readonly GameObject m_ParentObj;
    public readonly int m_nLifeTime;
    public readonly string m_strEffectName;
    public readonly object m_Data_param;
    public readonly int m_nLayer;
    public readonly int m_nSortingOrder;
    public readonly OnEffectLoad m_delLoad;
    public readonly GameObject m_OwnerObj;
    public readonly object m_Param;
    /// <summary>The instance made, or null before the task ran.</summary>
    public GameObject InstGO { get; private set; }

    public EffectLoadTask(string path, GameObject parent, int lifeTime, string effectName, object dataParam, int layer, int sortingOrder, OnEffectLoad delLoad, GameObject owner, object param)
        : base(path, (int)ASSETBUNDLE_PRIORITY.AP_NORMAL)
    {
        m_ParentObj = parent;
        m_nLifeTime = lifeTime;
        m_strEffectName = effectName;
        m_Data_param = dataParam;
        m_nLayer = layer;
        m_nSortingOrder = sortingOrder;
        m_delLoad = delLoad;
        m_OwnerObj = owner;
        m_Param = param;
    }

    public override void Execute()
    {
        InstGO = Instantiate(m_ParentObj);
        if (InstGO != null && !string.IsNullOrEmpty(m_strEffectName))
        {
            InstGO.name = m_strEffectName;
        }
        if (m_delLoad != null)
        {
            m_delLoad(this);
        }
    }
}
