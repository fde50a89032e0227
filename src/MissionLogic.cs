/*
 * Hosts the mission window. It owns four mission panels (main, other, daily round, guild round), a
 * title bar and a tab strip, and shows at most one panel at a time. Tab clicks and both
 * mission-select events end in OnRightBtnClick. That method hides every panel, activates the
 * chosen one, initialises it on first use and syncs the tab strip. A requested type, mission id
 * and accept flag are first stored in fields: while started is false they are only recorded, and
 * Start later replays them.
 */
using Garrevex;
using UnityEngine;

/// <summary>
/// 任务主逻辑
/// </summary>
public class MissionLogic : ComponentBase
{
    MissionLogic_Section MainMissionPanel;
    MissionLogic_Other OtherMissionPanel;
    MissionLogic_Round DailyMissionPanel;
    MissionLogic_Round GroupMissionPanel;

    /// <summary>
    /// Last requested jump: the target panel type, the mission id to show (-1 for none) and the
    /// accept flag. These are kept so a request that arrives before Start is not lost.
    /// </summary>
    private MissionType jumpType;
    private int nJumpMissionId = -1;
    private bool missionAccept = true;
    /// <summary>
    /// True from Start until OnDisable. While false, SetMissionSelect only stores the request
    /// instead of switching panels.
    /// </summary>
    private bool started = false;

    private UICommonRightDiamondTabs tabs;

    /// <summary>
    /// Attribute slots 0-5 must be, in order, the main, other, daily and guild panel objects, the
    /// title and the tabs. OnEnable and Start are called directly at the end, so handlers are
    /// registered and the stored request (initially the enum default, id -1, accept true) is
    /// applied as soon as Awake finishes.
    /// </summary>
    public override void Awake()
    {
        var attrList = GetAttrList();
        MainMissionPanel = CheckAndAddComp<MissionLogic_Section>(attrList.m_lstGameObj[0], false);
        OtherMissionPanel = CheckAndAddComp<MissionLogic_Other>(attrList.m_lstGameObj[1], false);
        DailyMissionPanel = CheckAndAddComp<MissionLogic_Round>(attrList.m_lstGameObj[2], false);
        GroupMissionPanel = CheckAndAddComp<MissionLogic_Round>(attrList.m_lstGameObj[3], false);
        var ct = CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[4]);
        tabs = CheckAndAddComp<UICommonRightDiamondTabs>(attrList.m_lstGameObj[5]);
        ct.Init(82, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
        tabs.InitTabs(ct);
        MainMissionPanel.MissionType = MissionType.Main;
        OtherMissionPanel.MissionType = MissionType.Other;
        DailyMissionPanel.Init(MissionType.Daily, 8, ERound_Id.Daily);
        GroupMissionPanel.Init(MissionType.Group, 6, Garrevex.ERound_Id.Guild);
        OnEnable();
        Start();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<MissionType>(EEventType.Event_SetMissionTypeSelect, SetMissionSelect);
        CEventManager.Instance.RegisterEvent<MissionType, int, bool>(EEventType.Event_SetMissionListSelect, SetMissionSelect);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);

        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateCurSelectedMissionDiamondId, UpdateCurSelectedDiamondId);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<MissionType>(EEventType.Event_SetMissionTypeSelect, SetMissionSelect);
        CEventManager.Instance.UnRegisterEvent<MissionType, int, bool>(EEventType.Event_SetMissionListSelect, SetMissionSelect);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateCurSelectedMissionDiamondId, UpdateCurSelectedDiamondId);
        // Once this is cleared, later select events are only stored until Start runs again.
        started = false;
    }

    public override void OnDestroy()
    {
        // Unregisters every handler so the singleton event manager keeps no delegates bound to a
        // destroyed component.
        this.OnDisable();
    }

    private void Start()
    {
        started = true;
        OnRightBtnClick(jumpType, nJumpMissionId, missionAccept);
    }

    /// <summary>
    /// 点击导览红点刷新界面
    /// </summary>
    public void UpdateCurSelectedDiamondId()
    {
        // Fires with the panel type of the last request, cast to int.
        CEventManager.Instance.FireEvent(EEventType.Event_CheckOtherMissionIsNull, (int)jumpType);
    }

    /// <summary>
    /// 设置任务界面显示类型
    /// </summary>
    /// <param name="tabIndex"></param>
    private void SwitchTab(int tabIndex)
    {
        // The tab index is cast straight to MissionType, so the tab order must match the enum
        // values; OnRightBtnClick relies on the same mapping in reverse.
        this.SetMissionSelect((MissionType)tabIndex);
    }

    /// <summary>
    /// 设置任务界面显示类型
    /// </summary>
    /// <param name="eMissionTabState"></param>
    private void SetMissionSelect(MissionType eMissionTabState)
    {
        // A plain type switch clears any pending mission id and restores auto-accept, so an
        // earlier jump target is not applied again.
        this.jumpType = eMissionTabState;
        this.nJumpMissionId = -1;
        this.missionAccept = true;
        if (started)
        {
            OnRightBtnClick(jumpType, -1, true);
        }
    }

    /// <summary>
    /// 设置任务界面跳转
    /// 默认菜单栏里任务
    /// jumpType目标界面
    /// 输入false则停在对应界面
    /// nJumpMissionId目标跳转任务
    /// missionAccept目标跳转任务是否接取,如果任务是未接取是否执行接取任务，true接任务，false等玩家自己点击
    /// </summary>
    /// <param name="eMissionTabState">任务列表跳到任务类别</param>
    /// <param name="nMissionId">任务列表，右边任务栏Message显示的任务ID</param>
    private void SetMissionSelect(MissionType eMissionTabState, int nMissionId, bool bAccept)
    {
        this.jumpType = eMissionTabState;
        this.nJumpMissionId = nMissionId;
        this.missionAccept = bAccept;
        if (started)
        {
            OnRightBtnClick(jumpType, this.nJumpMissionId, this.missionAccept);
        }
    }

    /// <summary>
    /// 右边点击切换界面
    /// </summary>
    /// <param name="type"></param>
    private void OnRightBtnClick(MissionType type, int missionId = -1, bool accept = true, bool updateAtOnce = true)
    {
        // Hiding all four first means a type outside the switch leaves no panel visible, rather
        // than leaving the old one up.
        MainMissionPanel.gameObject.SetActive(false);
        OtherMissionPanel.gameObject.SetActive(false);
        DailyMissionPanel.gameObject.SetActive(false);
        GroupMissionPanel.gameObject.SetActive(false);
        switch (type)
        {
            case MissionType.Main:
                MainMissionPanel.gameObject.SetActive(true);
                if (!MainMissionPanel.IsInited)
                {
                    MainMissionPanel.ProcessInit();
                }
                // Round panels that are not shown drop their effects; the round panel being shown
                // keeps its own.
                DailyMissionPanel.UnLoadEffct();
                GroupMissionPanel.UnLoadEffct();
                break;
            case MissionType.Other:
                OtherMissionPanel.gameObject.SetActive(true);
                if (!OtherMissionPanel.IsInited)
                {
                    OtherMissionPanel.ProcessInit();
                }
                DailyMissionPanel.UnLoadEffct(); GroupMissionPanel.UnLoadEffct();
                break;
            case MissionType.Daily:
                DailyMissionPanel.gameObject.SetActive(true);
                if (!DailyMissionPanel.IsInited)
                {
                    DailyMissionPanel.ProcessInit();
                }
                GroupMissionPanel.UnLoadEffct();
                break;
            case MissionType.Group:
                GroupMissionPanel.gameObject.SetActive(true);
                if (!GroupMissionPanel.IsInited)
                {
                    GroupMissionPanel.ProcessInit();
                }
                DailyMissionPanel.UnLoadEffct();
                break;
        }
        if (tabs != null)
        {
            tabs.SwitchTab((int)type);
        }
        // A mission id goes only to the other-mission panel, whatever type was chosen, and only
        // once that panel is initialised. For example, (Daily, 1200, false) shows the daily panel
        // and, if the other panel was opened before, also calls its UpdateMissionInfo with 1200
        // and false.
        if (missionId > -1 && OtherMissionPanel.IsInited)
        {
            OtherMissionPanel.UpdateMissionInfo(missionId, accept, updateAtOnce);
        }
    }

}
