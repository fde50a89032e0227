/*
 * Drives the team window: with no team it shows the build and quick-join view, and inside a team
 * it fills three member slots, the team target line, two cooldown buttons and 3D member models
 * rendered into a UI texture. The view is redrawn from TeamManager through team events registered
 * in OnEnable. Most button handlers check leadership and send a TeamManager request, and the
 * result comes back as one of those events. A second panel lets the leader pick a target from a
 * two-level list built from Tab_TeamPlatform and set a level range. The target and range are held
 * in CurTarget, CurMinLevel and CurMaxLevel until ChangeTarget sends them. InitAttr must run
 * before anything else, because every UI field comes from fixed indices of the AttributeList
 * component.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using Garrevex;
using Games.LogicObj;
using Games.FakeObject;
using Games.GlobeDefine;

public class MyTeamUILogic : ComponentBase
{

    private List<TeamMemberInfo> robatInfos = new List<TeamMemberInfo>();
    /// <summary>
    /// Slot index picked by the last member click. OnChangePosBtnClick and OnMaskClick read it to
    /// know which member is moving, and -1 means nothing has been picked yet.
    /// </summary>
    private int CurIndex = -1;

    // UI控件
    private GameObject BuildTeamPanel;
    private GameObject[] MemberListBg;
    private GameObject HaveTeamPanel;
    private UIButton DismissTeamBtn;
    /// <summary>
    /// Three member slot roots, indexed like the team slots 0 to 2; handlers recover a slot index
    /// by parsing a GameObject name as an int.
    /// </summary>
    private Transform[] TeamMember;
    private GameObject NoMen;
    private GameObject BigBg;
    private UILabel CreateDesc;
    private UITexture ShowTexture;
    private TeamButtonContral ButtonContral;
    private Transform TargetTrans;
    private GameObject AutoMatchBtn;
    private GameObject QuitAutoMatchBtn;
    private UIButton EnterCopySceneBtn;
    private UIButton UrgeTeamLeaderBtn;
    private UILabel UrgeTeamLeaderLabel;
    private UIButton QuickShoutBtn;
    private UILabel QuickShoutLabel;
    /// <summary>
    /// Per-slot indicators for the team exp bonus, indexed the same way as TeamMember.
    /// </summary>
    private Transform[] AddExpTeamMemberList;
    private UILabel AddExpRate;
    private TeamInvitePanelUILogic InvitePanel;

    private GameObject AutoMatchPanel;
    private GameObject TargetPrefab;
    private UITable TargetList;
    private UIScrollView TargetScrollView;
    private UILabel MaxLevelLabel;
    private UILabel MinLevelLabel;
    private UILabel TimeDesc;
    private UILabel ExpRate;
    private UILabel MonsterHpRate;
    private UIToggle AutoMatchToggle;
    private GameObject TargetBtn;
    private GameObject LeaderMark;
    private GameObject DianFengLevelPrefab;
    private GameObject ListObj;
    private GameObject CombatPrefab;
    private GameObject KeyWordPrefab;
    private GameObject MinKeyWordRoot;
    private GameObject MaxKeyWordRoot;
    private GameObject m_NeedRobotRoot;
    private TeamTargetKeyBoardUI MinKeyBoard = null;
    private TeamTargetKeyBoardUI MaxKeyBoard = null;
    /// <summary>
    /// Holder node created once in Awake and passed with TargetList whenever target rows are hidden
    /// or taken.
    /// </summary>
    private GameObject itemRoot01 = null;
    /// <summary>
    /// Top-level rows of the target list keyed by target id, with -1 as the no-target row. Child
    /// targets are not keys here; they live inside the row whose id equals their ClassID. Layout
    /// code walks these keys and moves each row one slot further down.
    /// </summary>
    private Dictionary<int, TeamPlatformItemUILogic> TargetItemDic = new Dictionary<int, TeamPlatformItemUILogic>();

    /// <summary>
    /// Check mark for the robot-member option; its visibility mirrors
    /// PlayerPreferenceData.IsNeedRobotTeamember.
    /// </summary>
    private GameObject m_NeedTag = null;

    // 返回前端需要的参数
    private int CurTarget = -1;
    /// <summary>
    /// Pending level range edited in the auto-match panel, together with CurTarget just above,
    /// where -1 means no target. ChangeTarget sends all three, and SetLimitLabel keeps these two in
    /// step with their labels.
    /// </summary>
    private int CurMinLevel = 1;
    private int CurMaxLevel = 600;
    private float BecomeLeaderDuration = 5f; // 申请队长的持续时间
    /// <summary>
    /// Game time at which urging the leader unlocks again. -1 means no lockout is running, and
    /// UpdateUrgeClickTime sets it back to -1 once that time has passed.
    /// </summary>
    private float UrgeClickTime = -1f;
    /// <summary>
    /// Shout cooldown in seconds, filled from chat limit row 6 in Awake; it stays -1 if that row is
    /// missing.
    /// </summary>
    private float ShoutDuration = -1f;
    /// <summary>
    /// Game time at which the shout button unlocks; -1 means no cooldown is running.
    /// </summary>
    private float ShoutTime = -1f;

    // 变量
    private Obj_MainPlayer vMainPlayer
    {
        get
        {
            return Singleton<ObjManager>.Instance.MainPlayer;
        }
    }
    private TeamManager TeamManager
    {
        get
        {
            return GameManager.gameManager.TeamManager;
        }
    }
    private ZhenFaData ZhenFaData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ZhenFaData;
        }
    }
    /// <summary>
    /// True between choosing the change-position action and clicking a destination mask.
    /// OnMaskClick ignores clicks otherwise, and ClearAllMask resets it.
    /// </summary>
    private bool ChangeingPos = false;
    private TeamFakeObject TeamFakeObj = null;
    private const int OffsetY = 62;
    private const int ChildOffsetY = 58;
    private const int ScrollViewHeight = 440;
    private TeamPlatformItemUILogic ButtonGo;
    /// <summary>
    /// Set by AutoGotoTarget so that Start leaves the auto-match panel open; OnDisable clears it.
    /// </summary>
    public bool IsOpenAutoMatch = false;
    private float BecomeLeaderStartTime = 0f;

    #region Init

    /// <summary>
    /// Also serves as the run-once guard for InitAttr.
    /// </summary>
    AttributeList list = null;
    /// <summary>
    /// Binds every UI field from fixed slots of the AttributeList on this object, so the prefab's
    /// list order must match these indices. The member backgrounds come from slots 1 to 4 plus 31
    /// and 32. After binding, it wires the buttons, asks the server for friend and guild member
    /// data, and restores the robot-member check mark from the saved preference.
    /// </summary>
    private void InitAttr()
    {
        if (list != null) return;
        list = gameObject.GetComponent<AttributeList>();
        BuildTeamPanel = list.m_lstGameObj[0];
        MemberListBg = new GameObject[] { list.m_lstGameObj[1], list.m_lstGameObj[2], list.m_lstGameObj[3], list.m_lstGameObj[4], list.m_lstGameObj[31]
            , list.m_lstGameObj[32] };
        HaveTeamPanel = list.m_lstGameObj[5];
        TeamMember = new Transform[3]{ list.m_lstGameObj[6].transform, list.m_lstGameObj[7].transform, list.m_lstGameObj[8].transform};
        NoMen = list.m_lstGameObj[9];
        BigBg = list.m_lstGameObj[33];
        ButtonContral = CheckAndAddComp<TeamButtonContral>(list.m_lstGameObj[10]);
        TargetTrans = list.m_lstGameObj[11].transform;
        AutoMatchBtn = list.m_lstGameObj[12];
        QuitAutoMatchBtn = list.m_lstGameObj[13];
        AddExpTeamMemberList = new Transform[3] { list.m_lstGameObj[14].transform, list.m_lstGameObj[15].transform, list.m_lstGameObj[16].transform };
        InvitePanel = CheckAndAddComp<TeamInvitePanelUILogic>(list.m_lstGameObj[17]);
        AutoMatchPanel = list.m_lstGameObj[18];
        TargetPrefab = list.m_lstGameObj[19];
        TargetList = list.m_lstGameObj[20].GetComponent<UITable>();
        TargetScrollView = list.m_lstGameObj[21].GetComponent<UIScrollView>();
        AutoMatchToggle = list.m_lstGameObj[22].GetComponent<UIToggle>();
        TargetBtn = list.m_lstGameObj[23];
        LeaderMark = list.m_lstGameObj[24];
        DianFengLevelPrefab = list.m_lstGameObj[25];
        ListObj = list.m_lstGameObj[26];
        CombatPrefab = list.m_lstGameObj[27];
        KeyWordPrefab = list.m_lstGameObj[28];
        MinKeyWordRoot = list.m_lstGameObj[29];
        MaxKeyWordRoot = list.m_lstGameObj[30];
        m_NeedTag = list.m_lstGameObj[34];
        m_NeedRobotRoot = list.m_lstGameObj[35];
       
        CreateDesc = list.m_lstLabel[0];
        UrgeTeamLeaderLabel = list.m_lstLabel[1];
        QuickShoutLabel = list.m_lstLabel[2];
        AddExpRate = list.m_lstLabel[3];
        MaxLevelLabel = list.m_lstLabel[4];
        MinLevelLabel = list.m_lstLabel[5];
        TimeDesc = list.m_lstLabel[6];
        ExpRate = list.m_lstLabel[7];
        MonsterHpRate = list.m_lstLabel[8];

        ShowTexture = list.m_lstTexture[0];

        InitBtnClick();

        CG_SyncFriends syncFriends = new CG_SyncFriends();
        NetworkSystem.Instance.SendMessage(syncFriends);
        GameManager.gameManager.GuildManager.OpenMark = true;
        CG_GetAllGuildMembersData getAllGuildMembersData = new CG_GetAllGuildMembersData();
        getAllGuildMembersData.GuildId = GameManager.gameManager.PlayerDataPool.GuildId;
        NetworkSystem.Instance.SendMessage(getAllGuildMembersData);
        m_NeedTag.SetActive(PlayerPreferenceData.IsNeedRobotTeamember);
    }

    /// <summary>
    /// Each member slot is searched for optional Quit, Kick, Mask and AddMember children, and a
    /// child that is absent simply gets no handler. Kick and Mask use UIEventListener so their
    /// handlers receive the clicked object, whose parent name is then parsed as the slot index.
    /// </summary>
    private void InitBtnClick()
    {
        for (int i = 0; i < TeamMember.Length; i++)
        {
            Transform tran = TeamMember[i];
            Transform subTran = tran.Find("Quit");
            if (subTran != null)
            {
                subTran.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnQuitTeamBtnClick));
            }

            subTran = tran.Find("Kick");
            if (subTran != null)
            {
                UIEventListener.Get(subTran.gameObject).onClick = OnKickMemberBtnClick;
            }

            subTran = tran.Find("Mask");
            if (subTran != null)
            {
                UIEventListener.Get(subTran.gameObject).onClick = OnMaskClick;
            }

            subTran = tran.Find("AddMember");
            if (subTran != null)
            {
                subTran.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnInviteBtnClick));
            }
        }
        list.m_lstUIButton[0].onClick.Add(new EventDelegate(this.OnSetTargetBtnClick));
        // Buttons 1 and 2 share OnAutoMatchBtnClick, which requests the opposite of the current
        // AutoMatch state, so pressing either one toggles matching.
        list.m_lstUIButton[1].onClick.Add(new EventDelegate(this.OnAutoMatchBtnClick));
        list.m_lstUIButton[2].onClick.Add(new EventDelegate(this.OnAutoMatchBtnClick));
        EnterCopySceneBtn = list.m_lstUIButton[3];
        EnterCopySceneBtn.onClick.Add(new EventDelegate(OnEnterCopySceneBtnClick));
        UrgeTeamLeaderBtn = list.m_lstUIButton[4];
        UrgeTeamLeaderBtn.onClick.Add(new EventDelegate(this.OnUrgeTeamLeaderBtnClick));
        DismissTeamBtn = list.m_lstUIButton[5];
        DismissTeamBtn.onClick.Add(new EventDelegate(OnDismissBtnClick));
        QuickShoutBtn = list.m_lstUIButton[6];
        QuickShoutBtn.onClick.Add(new EventDelegate(OnOnceShoutBtnClick));
        list.m_lstUIButton[7].onClick.Add(new EventDelegate(this.OnBuildTeamBtnClick));
        list.m_lstUIButton[8].onClick.Add(new EventDelegate(this.OnQuickJoinTeamBtnClick));
        list.m_lstUIButton[9].onClick.Add(new EventDelegate(this.OnCloseButtonListBtnClick));
        list.m_lstUIButton[10].onClick.Add(new EventDelegate(this.OnTargetCloseBtnClick));
        list.m_lstUIButton[11].onClick.Add(new EventDelegate(OnMaxKeyBoardBtnClick));
        list.m_lstUIButton[12].onClick.Add(new EventDelegate(OnMinKeyBoardBtnClick));
        list.m_lstUIButton[13].onClick.Add(new EventDelegate(OnTargetOKBtnClick));
        list.m_lstUIButton[14].onClick.Add(new EventDelegate(OnMaxMinusBtnClick));
        list.m_lstUIButton[15].onClick.Add(new EventDelegate(OnMaxPlusBtnClick));
        list.m_lstUIButton[17].onClick.Add(new EventDelegate(OnMinPlusBtnClick));
        list.m_lstUIButton[16].onClick.Add(new EventDelegate(OnMinMinusBtnClick));
        // Button 18 toggles the robot-member option.
        list.m_lstUIButton[18].onClick.Add(new EventDelegate(SetIsNeedRobotBtn));
    }

    /// <summary>
    /// Order matters here. Fields must be bound first, itemRoot01 must exist before InitTargetList
    /// takes rows for it, and OnEnable and Start are called at the end, once everything they touch
    /// has been created.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        TeamFakeObj = new TeamFakeObject();
        TeamFakeObj.InitTeamFakeObject(GameManager.gameManager.ActiveScene.TeamFakeObjTrans);
        // The UI texture shows whatever the fake-object camera renders, which is how member models
        // appear inside the window.
        ShowTexture.mainTexture = GameManager.gameManager.ActiveScene.TeamFakeObjRoot.GetComponent<Camera>().targetTexture;

        InitTargetList();
        Tab_ChatLimit limit = DataInstance<Tab_ChatLimit>.Instance.GetDataById(6);
        if (limit != null)
        {
            // With a TimeLimit of 30000 this gives 30 - 1 + 0.99 = 29.99 seconds, and GetLastTime
            // then shows the countdown starting at (30).
            ShoutDuration = limit.TimeLimit / 1000 - 1 + 0.99f;
        }
        // Restores any FORMTEAM chat cooldown still running, so reopening the window keeps the
        // shout button locked for the time that is left.
        if (GameManager.gameManager.ChatManager.ChatLimitTime != null)
        {
            float LeftTime = GameManager.gameManager.ChatManager.ChatLimitTime.GetLeftTime(Time.time, EChannalType.FORMTEAM);
            if (LeftTime > 0)
            {
                ShoutTime = Time.time + LeftTime;
            }
        }

        GameObject go;
        // Two level keyboards are made from one prefab, each bound to its own label and hidden
        // until its button is pressed. Their close callbacks feed the chosen level back through
        // SetLimitLabel.
        go = NGUITools.AddChild(MinKeyWordRoot, KeyWordPrefab, false);
        MinKeyBoard = CheckAndAddComp<TeamTargetKeyBoardUI>(go);
        MinKeyBoard.Init(MinLevelLabel, TeamTargetKeyBoardUI.NumType.LevelNum);
        go.SetActive(false);

        go = NGUITools.AddChild(MaxKeyWordRoot, KeyWordPrefab, false);
        go.SetActive(false);
        MaxKeyBoard = CheckAndAddComp<TeamTargetKeyBoardUI>(go);
        MaxKeyBoard.Init(MaxLevelLabel, TeamTargetKeyBoardUI.NumType.LevelNum);
        MinKeyBoard.SetDel(OnCloseMinKeyBoard);
        MaxKeyBoard.SetDel(OnCloseMaxKeyBoard);
        OnEnable();
        Start();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Subscribes to eight team events and then redraws the window. Each registration here has a
    /// matching UnRegisterEvent with the same type arguments in OnDisable, so any event added here
    /// needs a pair there.
    /// </summary>
    public override void OnEnable()
    {
        ListObj.SetActive(true);
        CEventManager.Instance.RegisterEvent(EEventType.Event_JointTeam, ResetPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTeamAllMembersInfo, ResetPanel);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_AddNewMember, AddNewTeamMember);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeZhenFa, UpdateZhenFaButton);
        CEventManager.Instance.RegisterEvent<long, bool>(EEventType.Event_UpdateTeamMemberInfo, UpdateMemberInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTeamInfo, UpdateTargetInfo);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_AutoGotoTarget, AutoGotoTarget);
        // Shouting can also be triggered from elsewhere through this event, and it runs the same
        // checks as the button does.
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnceShoutTeamTarget, OnOnceShoutBtnClick);
        SetFakeObj(true);
        ResetPanel();
        InitButton();
        ResetNeedRobotBtn();
    }

    /// <summary>
    /// Besides unsubscribing, it hides the models and clears IsOpenAutoMatch so that the next Start
    /// closes the auto-match panel again.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JointTeam, ResetPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTeamAllMembersInfo, ResetPanel);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_AddNewMember, AddNewTeamMember);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeZhenFa, UpdateZhenFaButton);
        CEventManager.Instance.UnRegisterEvent<long, bool>(EEventType.Event_UpdateTeamMemberInfo, UpdateMemberInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTeamInfo, UpdateTargetInfo);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_AutoGotoTarget, AutoGotoTarget);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnceShoutTeamTarget, OnOnceShoutBtnClick);
        SetFakeObj(false);
        IsOpenAutoMatch = false;
    }

    /// <summary>
    /// Closes the auto-match panel unless AutoGotoTarget opened it.
    /// </summary>
    void Start()
    {
        if (IsOpenAutoMatch == false)
        {
            CloseAutoMatchPanel();
        }
    }

    /// <summary>
    /// Runs the OnDisable cleanup before deleting all member models.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        DeleteFakeObj();
    }

    /// <summary>
    /// Both countdown refreshes do nothing while their times hold the -1 sentinel.
    /// </summary>
    public override void Update()
    {
        UpdateUrgeClickTime();
        UpdateShoutTime();
    }

    /// <summary>
    /// When the player is already in a team, it plays a different sound and sends nothing.
    /// Otherwise it requests a new team with target -1, the same id the list uses for its no-target
    /// row.
    /// </summary>
    public void OnBuildTeamBtnClick()
    {
        if (vMainPlayer == null)
        {
            return;
        }

        if (vMainPlayer.IsInTeam())
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22001);
        TeamManager.RequestBuildTeam(-1);

    }
    /// <summary>
    /// Only asks for the team platform window through an event; nothing is sent to the server from
    /// here.
    /// </summary>
    public void OnQuickJoinTeamBtnClick()
    {

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        CEventManager.Instance.FireEvent(EEventType.Event_ShowTeamPlayformUI, null);
    }
    /// <summary>
    /// Leader-only. It clears any pending position change before opening the formation window.
    /// </summary>
    public void OnZhenFaBtnClick()
    {
        if (vMainPlayer == null)
            return;
        if (!vMainPlayer.IsTeamLeader())
        {
            return;
        }
        ClearAllMask();
        UIManager.AddCacheUIInfoToUI((int)UIWindowID.TeamFormationType);
        UIManager.ShowUI((int)UIWindowID.TeamFormationType);
    }

    /// <summary>
    /// Toggles matching on the team's current target and limits by sending !AutoMatch. CanAutoMatch
    /// shows a tip and blocks the request when no target is set.
    /// </summary>
    public void OnAutoMatchBtnClick()
    {
        ClearAllMask();
        if (!CanAutoMatch())
        {
            return;
        }

        TeamManager.RequestChangeTeamTarget(TeamManager.AutoMatchTargetId, TeamManager.MinLimit, TeamManager.MaxLimit, !TeamManager.AutoMatch);
    }
    /// <summary>
    /// Leader-only. It pops up the target panel and reloads it from the team's current target and
    /// range.
    /// </summary>
    public void OnSetTargetBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (!vMainPlayer.IsTeamLeader())
        {
            return;
        }

        UIAnimationUtil.AddPopUIAnimation((int)AnimationType.SCALE, AutoMatchPanel);
        InitAutoMatchPanel();
    }

    /// <summary>
    /// Handler for Event_AutoGotoTarget and leader-only. It opens the target panel already set to
    /// TargetId and marks IsOpenAutoMatch so that Start does not close it.
    /// </summary>
    public void AutoGotoTarget(int TargetId)
    {
        if (!vMainPlayer.IsTeamLeader())
        {
            return;
        }
        IsOpenAutoMatch = true;
        UIAnimationUtil.AddPopUIAnimation((int)AnimationType.SCALE, AutoMatchPanel);
        TargetList.Reposition();
        TargetScrollView.ResetPosition();
        ResetTargetPanel(TargetId, true);
        // ResetTargetPanel returns before setting limits when no list row matches TargetId, so
        // this call makes the range follow the target either way.
        InitLimitList(TargetId);
    }

    /// <summary>
    /// Requires a team target with a copy scene (CopySceneID of 0 or more), no cooldown on that
    /// scene, and leader rights. Any failed check returns without sending a request.
    /// </summary>
    public void OnEnterCopySceneBtnClick()
    {
        Tab_TeamPlatform targetData = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(TeamManager.AutoMatchTargetId);
        if (targetData == null)
        {
            return;
        }

        if (targetData.CopySceneID < 0)
        {
            return;
        }

        if (GameManager.gameManager.IsCopySceneCD(targetData.CopySceneID, true))
        {
            return;
        }

        if (!vMainPlayer.IsTeamLeader())
        {
            return;
        }
        TeamManager.RequestEnterCopyScene(targetData.CopySceneID);
    }

    /// <summary>
    /// Only a member who is not the leader may urge, and only when the target has a copy scene. A
    /// successful urge locks the button for 10 seconds. UpdateUrgeClickTime counts down on the
    /// label and re-enables the button, and UpdateTargetInfo keeps it disabled while UrgeClickTime
    /// is still ahead of Time.time.
    /// </summary>
    public void OnUrgeTeamLeaderBtnClick()
    {
        if (UrgeClickTime > Time.time)
        {
            return;
        }

        Tab_TeamPlatform targetData = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(TeamManager.AutoMatchTargetId);
        if (targetData == null)
        {
            return;
        }

        if (targetData.CopySceneID < 0)
        {
            return;
        }

        if (vMainPlayer.IsTeamLeader())
        {
            return;
        }
        TeamManager.RequestUrgeTeamLeader();
        MessageTipManager.ShowTips(1043);
        UrgeClickTime = Time.time + 10;
        UrgeTeamLeaderBtn.isEnabled = false;
        Transform label = UrgeTeamLeaderBtn.transform.Find("Label");
        if (label != null)
        {
            label.GetComponent<UILabel>().color = Utils.GetColorByString("4f4f4f");
        }
    }
    /// <summary>
    /// Quits by sending the player's own GUID; kicking uses the same request with another member's
    /// GUID.
    /// </summary>
    public void OnQuitTeamBtnClick()
    {
        ClearAllMask();
        if (vMainPlayer == null)
        {
            return;
        }
        if (!vMainPlayer.IsInTeam())
        {
            return;
        }
        TeamManager.RequestQuitTeam(vMainPlayer.GUID);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22001);
    }

    /// <summary>
    /// The Kick button sits under a slot named by its index, so the parent's name gives the slot. A
    /// name that is not a number, a player who is not leader, or an index with no unit each stop
    /// here.
    /// </summary>
    public void OnKickMemberBtnClick(GameObject go)
    {
        int nIndex = -1;
        if (!int.TryParse(go.transform.parent.name, out nIndex))
        {
            return;
        }

        if (!vMainPlayer.IsTeamLeader())
        {
            return;
        }

        TeamMemberUnit vUnit = TeamManager.GetMemberByIndex(nIndex);
        if (vUnit == null)
        {
            return;
        }
        TeamManager.RequestQuitTeam(vUnit.CharGuid);
    }

    /// <summary>
    /// Leader-only, and it also drops any pending position change first.
    /// </summary>
    public void OnDismissBtnClick()
    {
        ClearAllMask();
        if (vMainPlayer == null)
        {
            return;
        }
        if (!vMainPlayer.IsInTeam())
        {
            return;
        }

        if (!vMainPlayer.IsTeamLeader())
        {
            return;
        }
        TeamManager.RequestDismissTeam();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22001);
    }

    /// <summary>
    /// Checks run in this order: leader rights, the local cooldown, a set target with fewer than 3
    /// members, the chat channel's own limits, then the target data. The message names the target,
    /// member count and level range, and a link built from the target, team id and limits is
    /// appended after the text. Sending starts the ShoutDuration cooldown, disables the button and
    /// dims its label until UpdateShoutTime brings it back.
    /// </summary>
    public void OnOnceShoutBtnClick()
    {
        if (!vMainPlayer.IsTeamLeader())
        {
            return;
        }

        ClearAllMask();
        if (ShoutTime > Time.time)
        {
            return;
        }

        if (!CanShoutFormTeam())
        {
            return;
        }
        EChannalType channelType = EChannalType.FORMTEAM;
        if (!GameManager.gameManager.ChatManager.CanSendChatMessage(channelType))
        {
            return;
        }
        Tab_TeamPlatform targetData = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(TeamManager.AutoMatchTargetId);
        if (targetData == null)
        {
            return;
        }
        string minLevelStr = "";
        string maxLevelStr = "";
        minLevelStr = Utils.GetLvlString(TeamManager.MinLimit);
        maxLevelStr = Utils.GetLvlString(TeamManager.MaxLimit);
        string MessageStr = string.Empty;
        // Target 5 picks between two dictionary strings by the player's Sex value; every other
        // target uses a single string.
        if(TeamManager.AutoMatchTargetId == 5)
        {
            if(vMainPlayer.Sex == 1)
            {
                MessageStr = StrDictionary.GetClientDictionaryString(1093, targetData.Name, TeamManager.MemberCount, minLevelStr, maxLevelStr);
            }
            else
            {
                MessageStr = StrDictionary.GetClientDictionaryString(1092, targetData.Name, TeamManager.MemberCount, minLevelStr, maxLevelStr);
            }
        }
        else
        {
            MessageStr = StrDictionary.GetClientDictionaryString(1032, targetData.Name, TeamManager.MemberCount, minLevelStr, maxLevelStr);
        }
        
        // CreateUrlData receives the message length, and its ShowStr is appended directly after
        // that message below.
        UrlData urldata = ChatTool.CreateUrlData(StrDictionary.GetClientDictionaryString(1672065), MessageStr.Length,
            EChatUrlType.FORMTEAM, TeamManager.AutoMatchTargetId.ToString(), TeamManager.TeamId.ToString(), TeamManager.MinLimit.ToString(), TeamManager.MaxLimit.ToString());

        CG_QuickShoutFormTeam msg = new CG_QuickShoutFormTeam();
        msg.Message = MessageStr + urldata.ShowStr;
        msg.UrlData.Add(urldata);
        NetworkSystem.Instance.SendMessage(msg);
        MessageTipManager.ShowTips(1083);
        ShoutTime = Time.time + ShoutDuration;
        QuickShoutBtn.isEnabled = false;
        UIManager.SetLabelColor(QuickShoutLabel, "[4f4f4fff]");
    }

    /// <summary>
    /// Static callback whose first parameter must be an int target id. It only forwards that id
    /// through Event_AutoGotoTarget, which an enabled window handles in AutoGotoTarget.
    /// </summary>
    public static void ShowTargetPanel(bool bSuccess, params object[] param)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_AutoGotoTarget, (int)param[0]);
    }

    /// <summary>
    /// Drops any pending position change and opens the invite panel.
    /// </summary>
    public void OnInviteBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        ClearAllMask();
        InvitePanel.Init();
    }

    /// <summary>
    /// Opens the member action menu for the clicked slot. The index comes from the parent's name,
    /// or from the object's own name if that fails. Empty slots (GUID -1) and the player's own slot
    /// open nothing. CurIndex is stored so that a later position change knows which member moves.
    /// </summary>
    public void OnTeamMemberBtnClick(GameObject go)
    {
        if (TeamManager == null)
        {
            return;
        }
        int nIndex = -1;
        if (!int.TryParse(go.transform.parent.name, out nIndex) && !int.TryParse(go.name, out nIndex))
        {
            return;
        }

        TeamMemberUnit vUnit = TeamManager.GetMemberByIndex(nIndex);

        if (vUnit == null)
        {
            return;
        }

        if (vUnit.CharGuid == -1)
        {
            return;
        }
        //获取队员位置
        if (vUnit.CharGuid == vMainPlayer.GUID)
        {
            return;
        }
        CurIndex = nIndex;
        // The slot's world position is converted into HaveTeamPanel's local space so the menu
        // appears at the clicked slot.
        Vector3 pos = HaveTeamPanel.transform.InverseTransformPoint(TeamMember[CurIndex].position);
        //打开菜单
        ButtonContral.Show(pos, vUnit.CharGuid);
    }

    // 看谁点击变更队员位置
    public void OnChangePosBtnClick()
    {
        // Second step of a position swap. Slot 0, or no pick at all, cannot be moved and just
        // clears the masks. Otherwise the menu closes and masks appear on the other occupied
        // slots, waiting for OnMaskClick.
        if (TeamManager == null)
        {
            return;
        }
        if (CurIndex <= 0)
        {
            ClearAllMask();
            return;
        }
        ButtonContral.gameObject.SetActive(false);
        ChangeingPos = true;
        SetMaskTrueExIndex(CurIndex);
    }

    // 队员变换位置
    public void OnMaskClick(GameObject go)
    {
        // Final step of a position swap. It acts only while ChangeingPos is set, reads the
        // destination from the mask's parent name, and asks the server to move the picked member
        // there. Clicking the picked slot itself is ignored.
        if (TeamManager == null)
        {
            return;
        }
        if (!ChangeingPos)
            return;
        //数据
        TeamMemberUnit vUnit = TeamManager.GetMemberByIndex(CurIndex);
        if (vUnit == null)
        {
            return;
        }

        int nIndex = -1;
        if (!int.TryParse(go.transform.parent.name, out nIndex))
        {
            return;
        }
        if (nIndex == CurIndex)
        {
            return;
        }
        TeamManager.RequestChangeMemberPos(vUnit.CharGuid, nIndex);
        ClearAllMask();
    }
    //点击项
    public void OnTargetItemBtnClick(GameObject go)
    {
        // Expands or collapses a top-level target row. Each row is placed at y = -index * 72 -
        // panelPosY, and panelPosY grows to the opened row's child list height, so only the rows
        // after it shift. With the row at index 1 opened and 3 children of cellHeight 58,
        // panelPosY becomes 174 and the row at index 2 lands at -144 - 174 = -318.
        int nParentIndex = 0;
        if (!int.TryParse(go.transform.parent.name, out nParentIndex) && !int.TryParse(go.name, out nParentIndex))
        {
            return;
        }

        TeamPlatformItemUILogic item = null;
        if (!TargetItemDic.TryGetValue(nParentIndex, out item))
        {
            return;
        }
        int nIndex = 0;
        int nHeight = 72;
        // scroll
        UIPanel panel = TargetScrollView.GetComponent<UIPanel>();
        float panelPosY = 0f; // 子项打开后面板高度
        var vPos = new Vector3(0, -nIndex * nHeight - panelPosY, 0);
        foreach (int key in TargetItemDic.Keys)
        {
            TeamPlatformItemUILogic curItem = TargetItemDic[key];
            vPos.y = -nIndex * nHeight - panelPosY;
            curItem.transform.localPosition = vPos;
            nIndex++;
            // A row already showing children is closed instead, so a second click on the same row
            // collapses it.
            if (curItem.IsShowingChild)
            {
                curItem.SetChildList(false);
            }
            else
            {
                // Inactive rows and every row other than the clicked one stay collapsed.
                if (!curItem.Active)
                    continue;
                if (key != nParentIndex)
                    continue;
                panel.GetViewSize();
                curItem.SetChildList(true);
                Transform trans = curItem.transform.Find("ChildList");
                if (trans != null)
                {
                    panelPosY = trans.GetComponent<UIGrid>().cellHeight * trans.childCount;
                    // The child list sits one row height below its parent row.
                    trans.localPosition = new Vector3(0, -nHeight, 0);
                }
            }
        }
        TargetList.Reposition();
    }

    // 点击子目标
    public void OnTargetChildItemBtnClick(GameObject go)
    {
        // Collapses every row and then selects the clicked child target. needResetPosition is
        // false, so ResetTargetPanel does not click the child button again.
        int nIndex = -1;
        if (!int.TryParse(go.transform.parent.name, out nIndex) && !int.TryParse(go.name, out nIndex))
        {
            return;
        }

        foreach (int key in TargetItemDic.Keys)
        {
            TargetItemDic[key].SetChildFalse();
        }
        ResetTargetPanel(nIndex, false);
        TargetList.Reposition();
    }

    /// <summary>
    /// Asks for confirmation when the chosen minimum sits more than LowLevelTips below the player's
    /// level, and ChangeTarget then runs only on OK. At level 90 with minimum 60 and LowLevelTips
    /// 20, 90 - 60 = 30 &gt; 20, so the box opens. A negative LowLevelTips or a missing row skips
    /// the check.
    /// </summary>
    public void OnTargetOKBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        Tab_TeamPlatform data = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(CurTarget);
        if (data != null && data.LowLevelTips >= 0 && vMainPlayer.BaseAttr.Level - CurMinLevel > data.LowLevelTips)
        {
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(1116), null, ChangeTarget);
            return;
        }
        ChangeTarget();
    }

    /// <summary>
    /// Sends the pending target and range. Auto-matching is requested only when a real target (id
    /// above 0) is chosen and the toggle is on; the panel then closes.
    /// </summary>
    private void ChangeTarget()
    {
        TeamManager.RequestChangeTeamTarget(CurTarget, CurMinLevel, CurMaxLevel, CurTarget > 0 && AutoMatchToggle.value == true);
        CloseAutoMatchPanel();
    }

    /// <summary>
    /// Cancels the edit by putting the list selection back on the team's current target before
    /// closing. That also resets CurTarget and the range to that target's defaults.
    /// </summary>
    public void OnTargetCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        ResetTargetPanel(TeamManager.AutoMatchTargetId, false);
        CloseAutoMatchPanel();
    }

    /// <summary>
    /// Plays the shared close animation and hides the panel once it ends.
    /// </summary>
    private void CloseAutoMatchPanel()
    {
        UIAnimationUtil.CommonCloseUI(AutoMatchPanel, OnAutoMatchPanelClose);
    }

    private void OnAutoMatchPanelClose()
    {
        AutoMatchPanel.SetActive(false);
    }
    public void OnCloseButtonListBtnClick()
    {
        ButtonContral.gameObject.SetActive(false);
    }

    /// <summary>
    /// Raises the maximum by one, capped at the target's MaxLevelLimit when positive or otherwise
    /// at the top level of Tab_LevelExp. The ++ moves CurMaxLevel past the cap first, and
    /// SetLimitLabel writes the capped value back. At cap 100 the field becomes 101, Math.Min gives
    /// 100, and 100 is stored.
    /// </summary>
    public void OnMaxPlusBtnClick()
    {
        int nMaxLimit = GetPlayerMaxLevel();
        Tab_TeamPlatform data = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(CurTarget);
        if (data != null && data.MaxLevelLimit > 0)
        {
            nMaxLimit = data.MaxLevelLimit;
        }
        int nMax = Math.Min(nMaxLimit, ++CurMaxLevel);
        SetLimitLabel(-1, nMax);
    }

    /// <summary>
    /// Lowers the maximum but never below CurMinLevel + 1. With minimum 50 and maximum 51, the
    /// decrement to 50 is lifted back to 51.
    /// </summary>
    public void OnMaxMinusBtnClick()
    {
        int nMin = CurMinLevel + 1;
        int nMax = Math.Max(nMin, --CurMaxLevel);
        SetLimitLabel(-1, nMax);
    }

    /// <summary>
    /// Raises the minimum but keeps it at least one level below CurMaxLevel.
    /// </summary>
    public void OnMinPlusBtnClick()
    {
        int nMin = Math.Min(++CurMinLevel, CurMaxLevel - 1);
        SetLimitLabel(nMin, -1);
    }

    /// <summary>
    /// Lowers the minimum, but not below the target's MinLevelLimit when positive, or 1 otherwise.
    /// The result is therefore at least 1, which SetLimitLabel accepts.
    /// </summary>
    public void OnMinMinusBtnClick()
    {
        int nMinLimit = 1;
        Tab_TeamPlatform data = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(CurTarget);
        if (data != null && data.MinLevelLimit > 0)
        {
            nMinLimit = data.MinLevelLimit;
        }
        int nMin = Math.Max(nMinLimit, --CurMinLevel);
        SetLimitLabel(nMin, -1);
    }

    /// <summary>
    /// Flips the saved robot-member preference and keeps the check mark and TeamManager's flag in
    /// step. Turning it on also calls CheckNeedRobatMember(-1) straight away.
    /// </summary>
    public void SetIsNeedRobotBtn()
    {
        if (PlayerPreferenceData.IsNeedRobotTeamember)
        {
            PlayerPreferenceData.IsNeedRobotTeamember = false;
            m_NeedTag.SetActive(false);
            TeamManager.IsNeedRobotTeamMember = false;
        }
        else
        {
            PlayerPreferenceData.IsNeedRobotTeamember = true;
            m_NeedTag.SetActive(true);
            TeamManager.IsNeedRobotTeamMember = true;
            GameManager.gameManager.TeamManager.CheckNeedRobatMember(-1);
        }
    }
    /// <summary>
    /// Opens the minimum keyboard bounded by the target's minimum (or 1) and CurMaxLevel - 1,
    /// starting at the current minimum.
    /// </summary>
    public void OnMinKeyBoardBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        int nMinLimit = 1;
        Tab_TeamPlatform data = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(CurTarget);
        if (data != null && data.MinLevelLimit > 0)
        {
            nMinLimit = data.MinLevelLimit;
        }
        MinKeyBoard.SetMaxMinNum(nMinLimit, CurMaxLevel - 1, CurMinLevel);
        MinKeyBoard.gameObject.SetActive(true);
    }
    /// <summary>
    /// Uses the same bounds as the plus and minus buttons: from CurMinLevel + 1 up to the target's
    /// MaxLevelLimit or the top level.
    /// </summary>
    public void OnMaxKeyBoardBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        int nMaxLimit = GetPlayerMaxLevel();
        Tab_TeamPlatform data = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(CurTarget);
        if (data != null && data.MaxLevelLimit > 0)
        {
            nMaxLimit = data.MaxLevelLimit;
        }
        MaxKeyBoard.SetMaxMinNum(CurMinLevel + 1, nMaxLimit, CurMaxLevel);
        MaxKeyBoard.gameObject.SetActive(true);
    }
    #endregion

    #region Event Function
    /// <summary>
    /// Each slot's own UIButton click list is cleared and the listener is assigned with =, so
    /// repeated OnEnable calls leave exactly one handler, and that handler receives the clicked
    /// object.
    /// </summary>
    private void InitButton()
    {
        for (int i = 0; i < TeamMember.Length; i++)
        {
            UIButton btn = TeamMember[i].GetComponent<UIButton>();
            if (btn != null)
            {
                btn.onClick.Clear();
                UIEventListener.Get(TeamMember[i].gameObject).onClick = OnTeamMemberBtnClick;
            }
        }
    }
    /// <summary>
    /// Chooses the team view or the no-team view by IsInTeam. It also handles the join and
    /// full-member-update events.
    /// </summary>
    private void ResetPanel()
    {
        if (vMainPlayer == null)
            return;
        if (TeamManager == null)
        {
            return;
        }

        if (vMainPlayer.IsInTeam())
        {
            UpdateHaveTeamPanel();
            return;
        }
        UpdateBuildTeamPanel();
    }

    /// <summary>
    /// The robot option is visible only to a leader whose current target row has a WaitingTime
    /// other than -1. It starts hidden, so a missing target or a player who is not leader leaves it
    /// off.
    /// </summary>
    private void ResetNeedRobotBtn()
    {
        m_NeedRobotRoot.SetActive(false);
        if (Singleton<ObjManager>.Instance.MainPlayer.IsTeamLeader())
        {
            Tab_TeamPlatform data = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(TeamManager.AutoMatchTargetId);
            if (data != null && data.WaitingTime != -1)
            {
                m_NeedRobotRoot.SetActive(true);
            }
        }
    }
    // 未组队面板
    private void UpdateBuildTeamPanel()
    {
        // No-team view: hides slots, backgrounds and models, and shows the create hint.
        BuildTeamPanel.SetActive(true);
        SetListBg(false);

        HaveTeamPanel.SetActive(false);
        for (int i = 0; i < TeamMember.Length; i++)
        {
            if (TeamMember[i] != null)
            {
                TeamMember[i].gameObject.SetActive(false);
            }
        }
        NoMen.SetActive(true);
        BigBg.SetActive(false);
        CreateDesc.gameObject.SetActive(true);
        UIManager.SetLabel(CreateDesc, StrDictionary.GetClientDictionaryString(2000000));
        SetFakeObj(false);
    }

    // 已组队面板
    private void UpdateHaveTeamPanel()
    {
        // Team view. It shows the slots, closes the invite panel, enables dismiss for the leader
        // only, then refreshes the target info and member slots. The shout button is enabled only
        // for a leader whose cooldown has expired. Its label shows one dictionary string when
        // ready, and another string plus the remaining seconds otherwise.
        BuildTeamPanel.SetActive(false);
        SetListBg(true);
        HaveTeamPanel.SetActive(true);

        NoMen.SetActive(false);
        BigBg.SetActive(true);
        ListObj.SetActive(true);
        InvitePanel.OnCloseBtnClick();
        DismissTeamBtn.isEnabled = vMainPlayer.IsTeamLeader();
        Transform label = DismissTeamBtn.transform.Find("Label");
        if (label != null)
        {
            // Leaders get the normal label color; others get the dimmed one also used for disabled
            // buttons.
            string key = vMainPlayer.IsTeamLeader() ? "[2D303Cff]" : "[4f4f4fff]";
            UIManager.SetLabelColor(label.GetComponent<UILabel>(), key);
        }

        for (int i = 0; i < TeamMember.Length; i++)
        {
            if (TeamMember[i] != null)
            {
                TeamMember[i].gameObject.SetActive(true);
            }
        }
        UpdateTargetInfo();
        UpdateZhenFaButton();
        UpdateTeamMamber();

        QuickShoutBtn.isEnabled = vMainPlayer.IsTeamLeader() && ShoutTime < Time.time;
        if (ShoutTime < Time.time)
        {
            UIManager.SetLabel(QuickShoutLabel, StrDictionary.GetClientDictionaryString(1672064) + GetLastTime(ShoutTime));
        }
        else
        {
            UIManager.SetLabel(QuickShoutLabel, StrDictionary.GetClientDictionaryString(1672093) + GetLastTime(ShoutTime));
        }

        string nameKey = QuickShoutBtn.isEnabled ? "[2D303Cff]" : "[4f4f4fff]";
        UIManager.SetLabelColor(QuickShoutLabel, nameKey);
    }

    // 队员存在则刷新队员数据
    private void UpdateTeamMamber()
    {
        // Walks slots 0 to 2 and draws each one. A null unit ends the walk early, which also skips
        // the model toggle and the exp label. Models are shown if any slot holds a member. If the
        // member menu is open for a GUID no longer in the team, Show is called with a zero
        // position and -1.
        TeamMemberUnit vUnit = null;
        bool bHasMember = false;
        LeaderMark.SetActive(true);
        for (int i = 0; i < 3; i++)
        {
            vUnit = TeamManager.GetMemberByIndex(i);
            if (vUnit == null)
            {
                return;
            }
            if (vUnit.CharGuid != -1)
            {
                bHasMember = true;
            }
            SetTeamMemberItem(i, vUnit);
        }
        SetFakeObj(bHasMember);

        if (ButtonContral.gameObject.activeSelf && TeamManager.GetMemberByGuid(ButtonContral.PlayerGuid) == null)
        {
            ButtonContral.Show(Vector3.zero, -1L);
        }
        // 组队经验加成
        UpdateAddExpLabel();
    }

    private void SetListBg(bool bActive)
    {
        for (int i = 0; i < MemberListBg.Length; i++)
        {
            MemberListBg[i].SetActive(bActive);
        }
    }

    // 更新队员信息
    private void UpdateMemberInfo(long lUserGuid, bool nNeedToChangeModel)
    {
        // Redraws only the slot holding lUserGuid and passes on whether its model should be
        // rebuilt. If the GUID is not found, no slot changes. The exp label still refreshes unless
        // a null unit ends the walk.
        for (int i = 0; i < 3; i++)
        {
            TeamMemberUnit vUnit = TeamManager.GetMemberByIndex(i);
            if (vUnit == null)
            {
                return;
            }
            if (vUnit.CharGuid == lUserGuid)
            {
                SetTeamMemberItem(i, vUnit, nNeedToChangeModel);
                break;
            }
        }
        UpdateAddExpLabel();
    }

    /// <summary>
    /// 遍历所有Tran子游戏对象设置活动状态
    /// </summary>
    private void SetTransChildrenActive(Transform t, bool bActive)
    {
        // Every child except one named Add follows bActive, while Add does the opposite. The
        // slot's button is enabled only when bActive, so an empty slot's button is disabled.
        for (int j = 0; j < t.childCount; ++j)
        {
            Transform trans = t.GetChild(j);
            if (trans.name.Equals("Add"))
            {
                trans.gameObject.SetActive(!bActive);
            }
            else
            {
                trans.gameObject.SetActive(bActive);
            }
        }

        UIButton btn = t.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.isEnabled = bActive;
        }
    }

    private void UpdateZhenFaButton()
    {
    }

    /// <summary>
    /// Draws the target name, or a fallback string when there is no target row, and the level range
    /// built from Utils.GetLvlString and Utils.Ji. Leaders see the target, auto-match and enter
    /// buttons. Other members see the urge button instead, enabled only when the target has a copy
    /// scene and the urge lock has passed.
    /// </summary>
    private void UpdateTargetInfo()
    {
        TargetBtn.gameObject.SetActive(vMainPlayer.IsTeamLeader());
        ResetNeedRobotBtn();
        Tab_TeamPlatform targetData = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(TeamManager.AutoMatchTargetId);

        Transform trans = TargetTrans.Find("Desc");
        if (trans != null)
        {
            UIManager.SetLabel(trans.GetComponent<UILabel>(), targetData == null ? StrDictionary.GetClientDictionaryString(1672066) : targetData.Name);
        }

        string minLevelStr = "";
        string maxLevelStr = "";

        minLevelStr = Utils.GetLvlString(TeamManager.MinLimit);
        maxLevelStr = Utils.GetLvlString(TeamManager.MaxLimit);

        string teamTarget = "(" + minLevelStr + Utils.Ji + "—" + maxLevelStr + Utils.Ji + ")";

        trans = TargetTrans.Find("Level");
        if (trans != null)
        {
            UIManager.SetLabel(trans.GetComponent<UILabel>(), teamTarget);
        }

        // Only one of the two match buttons is visible, chosen by AutoMatch, and both are dimmed
        // and disabled for players who are not leader.
        AutoMatchBtn.SetActive(!TeamManager.AutoMatch);
        SetButtonActive(AutoMatchBtn, vMainPlayer.IsTeamLeader());
        QuitAutoMatchBtn.SetActive(TeamManager.AutoMatch);
        SetButtonActive(QuitAutoMatchBtn, vMainPlayer.IsTeamLeader());

        // While matching, the robot-member check runs again on every target refresh.
        if (TeamManager.AutoMatch)
        {
            TeamManager.CheckNeedRobatMember(-1);
        }
        EnterCopySceneBtn.gameObject.SetActive(vMainPlayer.IsTeamLeader());
        if (vMainPlayer.IsTeamLeader())
        {
            // Enter is enabled only when the target has a copy scene.
            EnterCopySceneBtn.isEnabled = targetData != null && targetData.CopySceneID >= 0;
            trans = EnterCopySceneBtn.transform.Find("Label");
            if (trans != null)
            {
                string key = EnterCopySceneBtn.isEnabled ? "2D303C" : "4f4f4f";
                UIManager.SetLabel(trans.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(2000004));
                trans.GetComponent<UILabel>().color = Utils.GetColorByString(key);
            }
        }

        UrgeTeamLeaderBtn.gameObject.SetActive(!vMainPlayer.IsTeamLeader());
        if (!vMainPlayer.IsTeamLeader())
        {
            UrgeTeamLeaderBtn.isEnabled = targetData != null && targetData.CopySceneID >= 0 && UrgeClickTime < Time.time;
            trans = UrgeTeamLeaderBtn.transform.Find("Label");
            if (trans != null)
            {
                string key = UrgeTeamLeaderBtn.isEnabled ? "2D303C" : "4f4f4f";
                trans.GetComponent<UILabel>().color = Utils.GetColorByString(key);
            }
        }
        UIManager.SetLabel(UrgeTeamLeaderLabel, StrDictionary.GetClientDictionaryString(1672063) + GetLastTime(UrgeClickTime));

        Transform SubTrans = null;
        for (int i = 0; i < TeamMember.Length; i++)
        {
            SubTrans = TeamMember[i].Find("AutoMatch");
            if (SubTrans != null)
            {
                // Empty slots (negative GUID) show the matching marker while auto-matching is on.
                SubTrans.gameObject.SetActive(TeamManager.AutoMatch && TeamManager.GetMemberByIndex(i).CharGuid < 0);
            }
        }
        UpdateAddExpLabel();
    }

    // 添加新队员
    private void AddNewTeamMember(int nIndex)
    {
        // Redraws the whole panel, then draws the new slot once more before updating the exp
        // label.
        ClearAllMask();
        ResetPanel();
        SetTeamMemberItem(nIndex, TeamManager.GetMemberByIndex(nIndex));
        UpdateAddExpLabel();
    }

    // 设置队员条目显示
    public void SetTeamMemberItem(int nIndex, TeamMemberUnit vInfo, bool nNeedToChangeModel = true)
    {
        // A negative GUID draws an empty slot: children hidden, model deleted, exp indicator set
        // to NoMember, and the add and matching markers shown. Otherwise each named child is
        // filled from vInfo, and most parts are skipped when their child is absent.
        // nNeedToChangeModel false keeps the current model; UpdateMemberInfo passes its event's
        // flag through here.
        Transform trans = TeamMember[nIndex];
        if (trans == null)
        {
            return;
        }

        if (vInfo.CharGuid < 0)
        {
            SetTransChildrenActive(trans, false);
            DeleteMemberModel(nIndex);
            if (nIndex < AddExpTeamMemberList.Length)
            {
                UpdateAddExpMemberInfo(AddExpTeamMemberList[nIndex], GameDefine_Globe.MemberState.NoMember);
            }

            Transform SubTrans = trans.Find("AddMember");
            if (SubTrans != null)
            {
                SubTrans.gameObject.SetActive(true);
            }

            SubTrans = trans.Find("AutoMatch");
            if (SubTrans != null)
            {
                SubTrans.gameObject.SetActive(TeamManager.AutoMatch);
            }
            return;
        }
        SetTransChildrenActive(trans, true);
        Transform defTrans = null;
        //名字
        defTrans = trans.Find("Name");
        if (defTrans != null)
        {
            UIManager.SetLabel(defTrans.GetComponent<UILabel>(), vInfo.Name);
        }
        //等级
        defTrans = trans.Find("Level");
        if (defTrans != null)
        {
            GameObject levelGo = null;
            // The level widget is instantiated on the first draw and reused afterwards, so each
            // slot keeps a single child under Level.
            if (defTrans.childCount <= 0)
            {
                levelGo = GameObject.Instantiate(DianFengLevelPrefab, defTrans);
            }
            else
            {
                levelGo = defTrans.GetChild(0).gameObject;
            }
            DianFengLevelLogic dianfengLevel = CheckAndAddComp<DianFengLevelLogic>(levelGo);
            if (dianfengLevel != null)
            {
                dianfengLevel.SetLevel(vInfo.Level);
            }
        }
        //战力
        defTrans = trans.Find("CombatRoot");
        if (defTrans != null)
        {
            defTrans.gameObject.SetActive(true);
            GameObject combatGo = null;
            // The combat display follows the same pattern: created once, then reused.
            if (defTrans.childCount <= 0)
            {
                combatGo = NGUITools.AddChild(defTrans.gameObject, CombatPrefab, false);
            }
            else
            {
                combatGo = defTrans.GetChild(0).gameObject;
            }
            CombatShow combatLogic = CheckAndAddComp<CombatShow>(combatGo);
            combatLogic.SetCombat(vInfo.Combat);
        }
        //VIP
        defTrans = trans.Find("VIP");
        if (defTrans != null)
        {
            UIManager.SetLabel(defTrans.GetComponent<UILabel>(), "V" + vInfo.Viplvl.ToString());
            // The VIP label is shown only for a level above 0.
            defTrans.gameObject.SetActive(vInfo.Viplvl > 0);
        }
        //境界
        defTrans = trans.Find("Realm");
        if (defTrans != null)
        {
            UIManager.SetSprite(defTrans.GetComponent<UISprite>(), UITool.GetJingJieSprite(vInfo.Realm));
        }
        defTrans.gameObject.SetActive(false); //境界改成大能等级，旧UI里面不显示
        //机器人标志
        defTrans = trans.Find("RobatMark");
        if (defTrans != null)
        {
            defTrans.gameObject.SetActive(vInfo.IsRobot);
        }
        //门派
        defTrans = trans.Find("MenPai");
        if (defTrans != null)
        {
            UIManager.SetSprite(defTrans.GetComponent<UISprite>(), Utils.GetTeamMemPaiSprite(vInfo.MenPai));
        }
        defTrans.gameObject.SetActive(false);
        defTrans = trans.Find("AgreeBtn");
        if (defTrans != null)
        {
            defTrans.gameObject.SetActive(false);
        }
        defTrans = trans.Find("RefuseBtn");
        if (defTrans != null)
        {
            defTrans.gameObject.SetActive(false);
        }
        defTrans = trans.Find("Mask");
        if (defTrans != null)
        {
            defTrans.gameObject.SetActive(false);
        }
        //离线
        defTrans = trans.Find("OutLine");
        if (defTrans != null)
        {
            defTrans.gameObject.SetActive(!vInfo.Online);
        }

        // The same-scene and other-scene labels are mutually exclusive, and both are hidden when
        // the member is offline.
        bool bSameScene = TeamManager.IsTeamMemberInSameScene(vInfo);
        defTrans = trans.Find("SameScene");
        if (defTrans != null)
        {
            defTrans.gameObject.SetActive(bSameScene && vInfo.Online);
            if (bSameScene && vInfo.Online)
            {
                // Robot members show the scene of the player's own team entry rather than their
                // own.
                if (vInfo.IsRobot == true)
                {
                    TeamMemberUnit TempUnit = TeamManager.GetMemberByGuid(vMainPlayer.GUID);
                    UITool.SetSceneLabel(defTrans.GetComponent<UILabel>(), TempUnit.SceneClassId, TempUnit.SceneInstId);
                }
                else
                    UITool.SetSceneLabel(defTrans.GetComponent<UILabel>(), vInfo.SceneClassId, vInfo.SceneInstId);
            }
        }
        defTrans = trans.Find("OtherScene");
        if (defTrans != null)
        {
            defTrans.gameObject.SetActive(!bSameScene && vInfo.Online);
            if (!bSameScene && vInfo.Online)
            {
                UITool.SetSceneLabel(defTrans.GetComponent<UILabel>(), vInfo.SceneClassId, vInfo.SceneInstId);
            }
        }
        // Quit appears only on the player's own slot; Kick appears on the other slots and only for
        // the leader.
        defTrans = trans.Find("Quit");
        if (defTrans != null)
        {
            defTrans.gameObject.SetActive(vInfo.CharGuid == vMainPlayer.GUID);
        }
        defTrans = trans.Find("Kick");
        if (defTrans != null)
        {
            defTrans.gameObject.SetActive(vInfo.CharGuid != vMainPlayer.GUID && vMainPlayer.IsTeamLeader());
        }

        defTrans = trans.Find("AddMember");
        if (defTrans != null)
        {
            defTrans.gameObject.SetActive(false);
        }

        defTrans = trans.Find("AutoMatch");
        if (defTrans != null)
        {
            defTrans.gameObject.SetActive(false);
        }

        if (nNeedToChangeModel)
            ShowMemberModel(nIndex, TeamManager.GetMemberByIndex(nIndex));

        // The exp indicator is SameScene or OtherScene depending on location, and NoMember when
        // the member is offline.
        GameDefine_Globe.MemberState eState = bSameScene ? GameDefine_Globe.MemberState.SameScene : GameDefine_Globe.MemberState.OtherScene;
        if (!vInfo.Online)
        {
            eState = GameDefine_Globe.MemberState.NoMember;
        }
        UpdateAddExpMemberInfo(AddExpTeamMemberList[nIndex], eState);
    }

    //清楚所有点击回调
    private void ClearAllMask()
    {
        // Hides the destination masks on slots 1 and up and ends any pending position change. Most
        // click handlers call this first, so a half-finished swap is dropped.
        Transform SubTran = null;
        for (int i = 1; i < TeamMember.Length; i++)
        {
            SubTran = TeamMember[i].Find("Mask");
            if (SubTran != null)
            {
                SubTran.gameObject.SetActive(false);
            }
        }
        ChangeingPos = false;
    }

    /// <summary>
    /// Shows masks on every occupied slot from 1 up except nIndex, the member being moved. An index
    /// outside 1 to TeamMember.Length - 1 does nothing.
    /// </summary>
    private void SetMaskTrueExIndex(int nIndex)
    {
        if (nIndex < 1 || nIndex >= TeamMember.Length)
        {
            return;
        }

        Transform SubTran = null;
        for (int i = 1; i < TeamMember.Length; i++)
        {
            SubTran = TeamMember[i].Find("Mask");
            if (SubTran != null)
            {
                TeamMemberUnit vUnit = TeamManager.GetMemberByIndex(i);
                if (vUnit == null || vUnit.CharGuid < 0)
                {
                    SubTran.gameObject.SetActive(false);
                }
                else
                {
                    SubTran.gameObject.SetActive(true);
                    if (i == nIndex)
                    {
                        SubTran.gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Exactly one of the three indicator children is shown for the given state.
    /// </summary>
    private void UpdateAddExpMemberInfo(Transform t, GameDefine_Globe.MemberState eState)
    {
        Transform SubTrans = t.Find("SameScene");
        if (SubTrans != null)
        {
            SubTrans.gameObject.SetActive(eState == GameDefine_Globe.MemberState.SameScene ? true : false);
        }

        SubTrans = t.Find("OtherScene");
        if (SubTrans != null)
        {
            SubTrans.gameObject.SetActive(eState == GameDefine_Globe.MemberState.OtherScene ? true : false);
        }

        SubTrans = t.Find("NoMember");
        if (SubTrans != null)
        {
            SubTrans.gameObject.SetActive(eState == GameDefine_Globe.MemberState.NoMember ? true : false);
        }
    }

    private void UpdateAddExpLabel()
    {
        // Each member in the same scene adds 15 percent, so two such members give "EXP +30%". The
        // builder is taken with MyStrBuilder.Get and handed back with Recycle once the string is
        // built.
        int nTeamExp = TeamManager.GetTeamMemberSameSceneCount() * 15;
        StringBuilder tempSb = MyStrBuilder.Get();
        tempSb.Append("EXP +");
        tempSb.Append(nTeamExp);
        tempSb.Append("%");
        string sValue = tempSb.ToString();
        MyStrBuilder.Recycle(tempSb);
        UIManager.SetLabel(AddExpRate, sValue);
    }

    #endregion

    #region Model
    // 显示队员模型
    private void ShowMemberModel(int nPos, TeamMemberUnit vUnit)
    {
        if (vUnit == null)
        {
            return;
        }

        TeamFakeObj.InitTeamMemberModel(nPos, vUnit);
    }

    // 删除队员模型
    private void DeleteMemberModel(int nPos)
    {
        TeamFakeObj.DeleteTeamMemberModel(nPos);
    }

    // 显示虚拟对象
    private void SetFakeObj(bool nActive)
    {
        // Switches the scene's team fake object, the UI texture that shows it, and all member
        // models together.
        if (nActive)
        {
            GameManager.gameManager.ActiveScene.ShowTeamFakeObj();
            ShowTexture.gameObject.SetActive(true);
            TeamFakeObj.SetAllModel(true);
        }
        else
        {
            GameManager.gameManager.ActiveScene.HideTeamFakeObj();
            ShowTexture.gameObject.SetActive(false);
            TeamFakeObj.SetAllModel(false);
        }
    }

    // 删除虚拟对象
    private void DeleteFakeObj()
    {
        // Hides and then deletes every member model; OnDestroy is its caller.
        SetFakeObj(false);
        TeamFakeObj.DeleteAllModel();
    }

    #endregion

    #region AutoMatchPanel
    /// <summary>
    /// Selects the team's current target, which sets default limits, then overwrites them with the
    /// team's saved MinLimit and MaxLimit so the panel opens on the live range.
    /// </summary>
    private void InitAutoMatchPanel()
    {
        TargetList.Reposition();
        TargetScrollView.ResetPosition();
        ResetTargetPanel(TeamManager.AutoMatchTargetId, true);
        SetLimitLabel(TeamManager.MinLimit, TeamManager.MaxLimit);
    }

    /// <summary>
    /// Rebuilds the rows. The no-target row (-1) comes first, then every Tab_TeamPlatform entry
    /// whose MinLevelLimit the player has reached. When Utils.IsInOtherWorld() holds, only the -1
    /// row exists. Entries with a ClassID attach to the row of that id, so a parent must come
    /// before its children in ListData, or they are dropped.
    /// </summary>
    private void InitTargetList()
    {
        NGUITools.HideChildren(TargetList, itemRoot01, 0);
        TargetItemDic.Clear();
        CreateTargetItem(-1);
        if (!Utils.IsInOtherWorld())
        {
            List<Tab_TeamPlatform> platformList = DataInstance<Tab_TeamPlatform>.Instance.ListData;
            for (int i = 0; i < platformList.Count; ++i)
            {
                if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= DataInstance<Tab_TeamPlatform>.Instance.GetDataById(platformList[i].ID).MinLevelLimit)
                    CreateTargetItem(platformList[i].ID);
            }
        }

        foreach (int key in TargetItemDic.Keys)
        {
            TargetItemDic[key].Init();
        }
        TargetList.Reposition();
    }

    /// <summary>
    /// 重置目标面板
    /// </summary>
    private void ResetTargetPanel(int nTargetId, bool needResetPosition = false)
    {
        // Selects nTargetId, or -1 if CanAddTargetList rejects it, and lays out rows as
        // OnTargetItemBtnClick does after collapsing every active row. A target with a ClassID
        // expands its parent row and, when needResetPosition is set, clicks the child button named
        // by its id. A top-level target only clicks its main button in that case. If no row
        // matches, nothing else changes. Otherwise the range, the description and the toggle
        // follow the target, and the toggle is hidden when there is no table row.
        CurTarget = nTargetId;
        if (!TeamManager.CanAddTargetList(nTargetId))
        {
            CurTarget = -1;
        }
        TeamPlatformItemUILogic trans = null;
        int nClassId = CurTarget;
        bool noTarget = false;
        Tab_TeamPlatform data = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(CurTarget);
        if (data != null && data.ClassID != 0)
        {
            nClassId = data.ClassID;
        }
        else
        {
            noTarget = true;
        }
        int nIndex = 0;
        int nHeight = 72;
        // scroll
        UIPanel panel = TargetScrollView.GetComponent<UIPanel>();
        float panelPosY = 0f; // 子项打开后面板高度
        var vPos = new Vector3(0, -nIndex * nHeight - panelPosY, 0);

        foreach (int key in TargetItemDic.Keys)
        {
            TeamPlatformItemUILogic curItem = TargetItemDic[key];
            vPos.y = -nIndex * nHeight - panelPosY;
            curItem.transform.localPosition = vPos;
            nIndex++;

            if (curItem.Active)
            {
                curItem.SetChildList(false);

                if (key == nClassId)
                {
                    trans = curItem;
                    panel.GetViewSize();
                    trans.SetChildList(true);
                    Transform childTran = trans.transform;
                    if (noTarget)
                    {
                        if (needResetPosition)
                        {
                            trans.OnMainBtnClick();
                        }
                    }
                    else
                    {
                        if (childTran != null)
                        {
                            childTran = childTran.Find("ChildList");
                            panelPosY = childTran.GetComponent<UIGrid>().cellHeight * childTran.childCount;
                            childTran.localPosition = new Vector3(0, -nHeight, 0);
                            if (childTran != null)
                            {
                                for (int i = 0; i < childTran.childCount; i++)
                                {
                                    Transform trans_t = childTran.GetChild(i);
                                    if (trans_t.name.Equals(CurTarget.ToString()))
                                    {
                                        if (!needResetPosition)
                                            break;
                                        trans.OnChildBtnClick(trans_t.gameObject);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        if (trans == null)
            return;

        InitLimitList(CurTarget);
        InitDescribePanel(CurTarget);
        AutoMatchToggle.gameObject.SetActive(data != null);
        TargetList.Reposition();
        TargetScrollView.ResetPosition();
    }

    /// <summary>
    /// Rows without table data, or with ClassID 0, become top-level rows named by their id, so
    /// click handlers can parse the id back from the name. A repeated id keeps the first dictionary
    /// entry. Other targets become children of the row keyed by their ClassID, and only if that row
    /// already exists.
    /// </summary>
    private void CreateTargetItem(int nTargetId)
    {
        if (!TeamManager.CanAddTargetList(nTargetId))
        {
            return;
        }

        GameObject target = null;
        Tab_TeamPlatform data = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(nTargetId);
        if (data == null || data.ClassID == 0)
        {
            target = NGUITools.GetChild(TargetList, itemRoot01, TargetPrefab);
            if (target == null)
            {
                return;
            }
            TeamPlatformItemUILogic script = CheckAndAddComp<TeamPlatformItemUILogic>(target);
            if (script == null)
            {
                return;
            }
            if (!TargetItemDic.ContainsKey(nTargetId))
            {
                TargetItemDic.Add(nTargetId, script);
            }
            target.name = nTargetId.ToString();
            script.Init(nTargetId, OnTargetItemBtnClick, OnTargetChildItemBtnClick, StrDictionary.GetClientDictionaryString(1672066));
        }
        else
        {
            if (TargetItemDic.ContainsKey(data.ClassID))
            {
                TargetItemDic[data.ClassID].AddChild(nTargetId);
            }
        }
    }

    // 设置目标等级列表
    private void InitLimitList(int nTargetId)
    {
        // Without data the range is 1 to the top level. With data, DefaultMin and DefaultMax, when
        // positive, set the range around the player's level, and the result is clamped to the
        // table limits. A negative MaxLevelLimit means the top level. For example, at level 80
        // with DefaultMin 10, DefaultMax 5, MinLevelLimit 60 and MaxLevelLimit 100 the range is 70
        // to 85. With DefaultMin 30, the lower bound 50 is raised to 60.
        Tab_TeamPlatform data = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(nTargetId);
        int nMin = 0; int nMax = 0;
        if (data == null)
        {
            nMin = 1;
            nMax = GetPlayerMaxLevel();
            CurMinLevel = nMin;
            CurMaxLevel = nMax;
        }
        else
        {
            nMin = data.MinLevelLimit;
            nMax = data.MaxLevelLimit;
            if (nMax < 0)
            {
                nMax = GetPlayerMaxLevel();
            }
            int nPlayerLevel = vMainPlayer.BaseAttr.Level;
            CurMinLevel = data.DefaultMin > 0 ? nPlayerLevel - data.DefaultMin : nMin;
            CurMaxLevel = data.DefaultMax > 0 ? nPlayerLevel + data.DefaultMax : nMax;

            if (CurMinLevel < nMin)
            {
                CurMinLevel = nMin;
            }
            if (CurMaxLevel > nMax)
            {
                CurMaxLevel = nMax;
            }
        }
        SetLimitLabel(CurMinLevel, CurMaxLevel);
    }

    /// <summary>
    /// A value of 0 or below leaves that side untouched, which is why callers pass -1 for the side
    /// they don't change. A positive value updates both the label and the field.
    /// </summary>
    private void SetLimitLabel(int nMin = -1, int nMax = -1)
    {
        if (nMin > 0)
        {
            UIManager.SetLabel(MinLevelLabel, StrDictionary.GetClientDictionaryString(1672035, Utils.GetLvlString(nMin)));
            CurMinLevel = nMin;
        }

        if (nMax > 0)
        {
            UIManager.SetLabel(MaxLevelLabel, StrDictionary.GetClientDictionaryString(1672035, Utils.GetLvlString(nMax)));
            CurMaxLevel = nMax;
        }
    }

    // 设置目标描述
    private void InitDescribePanel(int nTargetId)
    {
        // Target 1 shows MemberCount * 100 percent, while other targets show (MemberCount - 1) *
        // 15 percent, so 3 members give 300% versus 30%. When the row enables it, the monster HP
        // line shows 260 or 220 for more than 2 members, 180 or 160 for 2, and 100 otherwise. In
        // each pair, the first value is for target 1.
        Tab_TeamPlatform data = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(nTargetId);
        UIManager.SetLabel(TimeDesc, data != null ? StrDictionary.GetClientDictionaryString(data.TimeLimitID) : StrDictionary.GetClientDictionaryString(1672067));

        if (nTargetId == 1)
        {
            ExpRate.transform.parent.gameObject.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2000107);
            UIManager.SetLabel(ExpRate, (TeamManager.MemberCount * 100).ToString() + "%");
        }
        else
        {
            ExpRate.transform.parent.gameObject.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2000091);
            UIManager.SetLabel(ExpRate, ((TeamManager.MemberCount - 1) * 15).ToString() + "%");
        }

        MonsterHpRate.transform.parent.gameObject.SetActive(data != null && data.IsShowAddHp);
        if (data != null && data.IsShowAddHp)
        {
            int nHp = 100;
            if (TeamManager.MemberCount > 2)
            {
                nHp = data.ID == 1 ? 260 : 220;
            }
            else if (TeamManager.MemberCount > 1)
            {
                nHp = data.ID == 1 ? 180 : 160;
            }
            UIManager.SetLabel(MonsterHpRate, nHp.ToString() + "%");
        }
    }

    /// <summary>
    /// The top level is the Level of the last Tab_LevelExp row. That table must have rows, because
    /// Last throws on an empty sequence.
    /// </summary>
    public static int GetPlayerMaxLevel()
    {
        return DataInstance<Tab_LevelExp>.Instance.ListData.Last().Level;
    }

    /// <summary>
    /// A negative level leaves the minimum as it was and only rewrites its label.
    /// </summary>
    private void OnCloseMinKeyBoard(int nLevel)
    {
        if (nLevel < 0)
        {
            SetLimitLabel(CurMinLevel);
            return;
        }
        SetLimitLabel(nLevel);
    }

    /// <summary>
    /// Same as the minimum case, applied to the maximum.
    /// </summary>
    private void OnCloseMaxKeyBoard(int nLevel)
    {
        if (nLevel < 0)
        {
            SetLimitLabel(-1, CurMaxLevel);
            return;
        }
        SetLimitLabel(-1, nLevel);
    }


    /// <summary>
    /// Leader-only. A negative AutoMatchTargetId shows tip 1033 and blocks the request.
    /// </summary>
    private bool CanAutoMatch()
    {
        if (!vMainPlayer.IsTeamLeader())
        {
            return false;
        }

        if (TeamManager.AutoMatchTargetId < 0)
        {
            MessageTipManager.ShowTips(1033);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Adds a member limit on top of the auto-match checks: with 3 or more members, tip 1035 is
    /// shown and shouting stops.
    /// </summary>
    private bool CanShoutFormTeam()
    {
        if (!vMainPlayer.IsTeamLeader())
        {
            return false;
        }

        if (TeamManager.AutoMatchTargetId < 0)
        {
            MessageTipManager.ShowTips(1033);
            return false;
        }

        if (TeamManager.MemberCount >= 3)
        {
            MessageTipManager.ShowTips(1035);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Colors the button's Label child with the normal or dimmed key and sets isEnabled to match.
    /// Either part is skipped when that component is absent.
    /// </summary>
    private void SetButtonActive(GameObject go, bool bActive)
    {
        UIButton btn = go.GetComponent<UIButton>();
        Transform labelTran = go.transform.Find("Label");
        if (labelTran != null)
        {
            UILabel label = labelTran.GetComponent<UILabel>();
            string key = bActive ? "2D303C" : "4f4f4f";
            label.color = Utils.GetColorByString(key);
        }
        if (btn != null)
        {
            btn.isEnabled = bActive;
        }
    }

    /// <summary>
    /// Returns an empty string once fTime has passed; otherwise it returns the seconds left as
    /// "(n)", truncated after adding 1. With 3.4 seconds left, (int)(4.4) gives "(4)".
    /// </summary>
    private string GetLastTime(float fTime)
    {
        if (fTime < Time.time)
        {
            return "";
        }
        StringBuilder tempSb = MyStrBuilder.Get();
        tempSb.Append('(');
        tempSb.Append((int)(fTime - Time.time + 1));
        tempSb.Append(')');
        string sValue = tempSb.ToString();
        MyStrBuilder.Recycle(tempSb);
        return sValue;
    }

    /// <summary>
    /// Refreshes the urge label while locked. Once UrgeClickTime passes, it goes back to -1 and the
    /// button and its label color are restored.
    /// </summary>
    private void UpdateUrgeClickTime()
    {
        if (UrgeClickTime < 0)
        {
            return;
        }

        UIManager.SetLabel(UrgeTeamLeaderLabel, StrDictionary.GetClientDictionaryString(1672063) + GetLastTime(UrgeClickTime));

        if (UrgeClickTime < Time.time)
        {
            UrgeClickTime = -1;
            UrgeTeamLeaderBtn.isEnabled = true;
            Transform label = UrgeTeamLeaderBtn.transform.Find("Label");
            if (label != null)
            {
                label.GetComponent<UILabel>().color = Utils.GetColorByString("2D303C");
            }
        }
    }

    /// <summary>
    /// On expiry, the shout button comes back for leaders only and the ready label is shown. Before
    /// that, the label shows the seconds left in the dimmed color.
    /// </summary>
    private void UpdateShoutTime()
    {
        if (ShoutTime < 0)
        {
            return;
        }

        if (ShoutTime < Time.time)
        {
            ShoutTime = -1;
            QuickShoutBtn.isEnabled = vMainPlayer.IsTeamLeader();
            UIManager.SetLabel(QuickShoutLabel, StrDictionary.GetClientDictionaryString(1672064) + GetLastTime(ShoutTime));
            UIManager.SetLabelColor(QuickShoutLabel, "[2D303Cff]");
            return;
        }
        UIManager.SetLabel(QuickShoutLabel, StrDictionary.GetClientDictionaryString(1672093) + GetLastTime(ShoutTime));
        UIManager.SetLabelColor(QuickShoutLabel, "[4f4f4fff]");
    }
    #endregion
}
