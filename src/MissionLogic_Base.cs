/*
 * Shared base for the mission panels. It tracks the panel type and the selected mission, and calls
 * the subclass's UpdateMissionInfo whenever Event_UpdateMissionList fires. ResetMission passes
 * both values to the MissionLogic_Infos attached to the child named Right.
 */
using UnityEngine;

public abstract class MissionLogic_Base : ComponentBase
{
    public MissionLogic_Infos m_MissionInfos;

    /// <summary>
    /// 当前使用的界面类型
    /// </summary>
    public MissionType MissionType;

    /// <summary>
    /// 当前选中的任务
    /// </summary>
    protected Garrevex.MissionUnit m_CurrentMissionUnit = null;

    /// <summary>
    /// 刷新任务信息
    /// </summary>
    protected abstract void UpdateMissionInfo();

    public override void Awake()
    {
        // The refresh handler is registered before the first UpdateMissionInfo call, and
        // m_MissionInfos is assigned before it too.
        this.OnEnable();
        m_MissionInfos = this.CheckAndAddComp<MissionLogic_Infos>(transform.Find("Right").gameObject);
        UpdateMissionInfo();
    }

    public override void OnEnable()
    {
        UIManager.CloseAllTipUI();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMissionList, UpdateMissionInfo);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMissionList, UpdateMissionInfo);
    }

    /// <summary>
    /// 任务信息排序，刷新选中，显示任务信息
    /// </summary>
    public void ResetMission()
    {
        m_MissionInfos.Init(this.MissionType, m_CurrentMissionUnit);
    }

    public virtual void SetCurrentMission(Garrevex.MissionUnit vMissionUnit)
    {
        m_CurrentMissionUnit = vMissionUnit;
    }
}
