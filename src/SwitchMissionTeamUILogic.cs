/*
 * Drives the collapsible left-hand HUD column: a row of tab buttons, each paired with a short-cut
 * panel, plus a change button, mine and chest counters and world-boss ticket widgets. Awake binds
 * every reference by fixed index from the attribute list. OnEnable then picks a layout through
 * UpdatePanel and registers the event handlers that later switch layouts. Every layout or tab
 * switch first runs ClearAllPanel, which hides all panels, highlights and change widgets, and then
 * turns on one panel with its button. The static IsShowDamagePanel and the IsShowGuildDinnerPanel
 * flag, both set by events, decide which layout InitPanel restores and which label the change
 * button shows.
 */
using Garrevex;
using Games.LogicObj;
using Games.Item;
using UnityEngine;
using System.Collections.Generic;
using Games.Mission;
using Games.GlobeDefine;
using LitJson;

public class SwitchMissionTeamUILogic : ComponentBase
{
    //left btn
    private Transform MissionBtn;
    /// <summary>
    /// The tab button transforms come from the attribute list in SetAttributes. Each marks its
    /// selected state through a child named HighLight, which SetSelectHighLight toggles. Their
    /// visibility is set only by the Init* layout methods, never by ClearAllPanel.
    /// </summary>
    private Transform TeamBtn;
    private Transform WorldBossBtn;
    private Transform DamageBtn;
    private Transform PrisonBtn;
    private Transform CopySceneBtn;
    private Transform GuildDuoMaoMaoBtn;
    private Transform GuildDinnerBtn;
    private Transform QingXuanBtn;



    /// <summary>
    /// Red-dot child under the team button. ShowTeamTips turns it on when applicants arrive, and
    /// UpdateTeamTips turns it off once the applicant list is empty.
    /// </summary>
    private GameObject TeamTips;


    //panel
    private MissionShortCut MissionPanel;
    /// <summary>
    /// Panel components are fetched or added with CheckAndAddComp in SetAttributes. ClearAllPanel
    /// turns each one off through SetRootObjActive.
    /// </summary>
    private TeamShortCut TeamPanel;
    private WorldBossShortCut WorldBossPanel;
    private DamageShortCut DamagePanel;

    private PrisonSceneStageLogic PrisonPanel;
    /// <summary>
    /// A TowerStagePanel is also added to this same GameObject in SetAttributes, so the copy-scene
    /// panel root carries both components.
    /// </summary>
    public CopySceneStage CopySceneStagePanel;

    //婚礼场景
    private MarryStageUI MarrySceneStageUI;

    private GuildDuoMaoMao GuildDuoMaoMaoPanel;

    private GuildDinnerStageUILogic GuildDinnerLogic;

    //轻选副本
    private QingXuanShortCut QingXuanShortCut;
    //矿石数量UI
    private MineCountInfoLogic MineCountLogic;
    //宝箱数量UI
    private ChestCountInfoLogic ChestCountLogic;
    //换位
    private GameObject ChangePanel;
    /// <summary>
    /// Text is chosen by UpodateChangeBtn or UpdateChangeBtnForGuildDinner, depending on whether
    /// the guild-dinner flag is set.
    /// </summary>
    private UILabel ChangePanelLabel;
    //按钮
    private GameObject ShowBtn;
    /// <summary>
    /// ShowBtn is visible only while the column is collapsed, and HideBtn only while it is
    /// expanded. OnShowBtnClick and OnHideBtnClick swap them.
    /// </summary>
    private GameObject HideBtn;
    /// <summary>
    /// Both tweens are read from the components on attribute entry 11: the first becomes ShowTween
    /// and the second HideTween, so their order on that object matters.
    /// </summary>
    private TweenPosition ShowTween;
    private TweenPosition HideTween;
    //panel
    private GameObject m_panel;
    //世界Boss道具
    private GameObject WorldBossChangePanel;
    /// <summary>
    /// The two item widgets display the scene's BossTimes and BOSSRefresh item ids, whose counts
    /// are refreshed by UpdateWorldBossItemCount.
    /// </summary>
    private UIItemCtrl m_WorldBossItem1;
    private UIItemCtrl m_WorldBossItem2;
    private UILabel m_WorldSceneName;

    /// <summary>
    /// Static, so its value is shared by every instance and outlives an instance until OnDestroy
    /// resets it. It is written only by the damage-panel open event in ShowDamagePanel.
    /// </summary>
    public static bool IsShowDamagePanel = false;
    /// <summary>
    /// Set by the guild-dinner stage event. It makes InitPanel, OnMissionBtnClick and
    /// OnChangeBtnClick prefer the dinner layout and label.
    /// </summary>
    private bool IsShowGuildDinnerPanel = false;
    //是否家族会场景
    private bool IsGuildDefence = false;

    /// <summary>
    /// Indices into this list are fixed to the prefab's button order and are used by BtnAddClick.
    /// OnDestroy clears the click delegates and then nulls the list.
    /// </summary>
    private List<UIButton> mLstBtn;

    /// <summary>
    /// Played together with ShowTween when expanding. Collapsing plays only HideTween.
    /// </summary>
    private TweenPosition m_MainPanelTween;
    /// <summary>
    /// True while the column is expanded. The show and hide handlers return early when it already
    /// has the requested value.
    /// </summary>
    public bool IsShow = true;

    /// <summary>
    /// Caches whether the team tip is lit, so Update checks the applicant list only while the tip
    /// is showing.
    /// </summary>
    private bool IsShowTeamTips;

    /// <summary>
    /// May return null, so both tip methods check it before reading LstNewApplicant.
    /// </summary>
    private TeamManager TeamManager
    {
        get { return GameManager.gameManager.TeamManager; }
    }
    private Obj_MainPlayer vMainPlayer
    {
        get
        {
            return Singleton<ObjManager>.Instance.MainPlayer;
        }
    }

    /// <summary>
    /// Order matters here. SetAttributes must run before ClearAllPanel, which touches every panel
    /// reference. The mission tab is then selected as the default. OnEnable is called directly so
    /// that the layout is chosen and the handlers are registered during Awake. The chest counter is
    /// opened at start only when the running scene passes Utils.IsInPiaoMiao.
    /// </summary>
    public override void Awake()
    {
        mLstBtn = new List<UIButton>();
        SetAttributes();
        ClearAllPanel();
        SetSelectHighLight(MissionBtn, true);
        MissionPanel.gameObject.SetActive(true);
        // Clears the player data pool's destiny-copy reconnect flag each time this UI wakes.
        GameManager.gameManager.PlayerDataPool.IsDestinyCopySceneReconnect = false;
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
        if (Utils.IsInPiaoMiao(GameManager.gameManager.RunningScene))
        {
            ShowChestCountInfoUI();
        }
    }

    /// <summary>
    /// Binds fields from the attribute list by position: game objects 0–6 are tab buttons, 7–9 are
    /// panels, 10 is the change label, 11 is the tweened panel root, 12–19 are dinner, QingXuan and
    /// world-boss parts, and label 0 is the scene name. A list with fewer than 20 game objects
    /// throws on indexing, so the prefab order and this code must change together.
    /// </summary>
    void SetAttributes()
    {
        AttributeList mAttr = GetAttrList();

        TeamTips = transform.Find("Panel/Btns/TeamBtn/Tip").gameObject;


        ChangePanel = transform.Find("Panel/Btns/ChangeBtn").gameObject;


        MissionPanel = CheckAndAddComp<MissionShortCut>(transform.Find("Panel/MainPanel/MissionRoot").gameObject);
        TeamPanel = CheckAndAddComp<TeamShortCut>(transform.Find("Panel/MainPanel/TeamRoot").gameObject);



        CopySceneStagePanel = CheckAndAddComp<CopySceneStage>(transform.Find("Panel/MainPanel/CopyScenePanel").gameObject);
        CheckAndAddComp<TowerStagePanel>(CopySceneStagePanel.gameObject);
        MarrySceneStageUI = CheckAndAddComp<MarryStageUI>(transform.Find("Panel/MainPanel/MarryInfo").gameObject);
        GuildDuoMaoMaoPanel = CheckAndAddComp<GuildDuoMaoMao>(transform.Find("Panel/MainPanel/GuildDuoMaoMaoPanel").gameObject);

        MineCountLogic = CheckAndAddComp<MineCountInfoLogic>(transform.Find("Panel/MineCountInfo").gameObject);
        ChestCountLogic = CheckAndAddComp<ChestCountInfoLogic>(transform.Find("Panel/ChestCountInfo").gameObject);

        ShowBtn = transform.Find("ShowButton").gameObject;
        HideBtn = transform.Find("HideButton").gameObject;

        // Game object list from the attribute data. Its positions match the fixed indices below.
        var L = mAttr.m_lstGameObj;

        MissionBtn = L[0].transform;
        TeamBtn = L[1].transform;
        WorldBossBtn = L[2].transform;
        DamageBtn = L[3].transform;
        PrisonBtn = L[4].transform;
        CopySceneBtn = L[5].transform;
        GuildDuoMaoMaoBtn = L[6].transform;

        WorldBossPanel = CheckAndAddComp<WorldBossShortCut>(L[7]);
        PrisonPanel = CheckAndAddComp<PrisonSceneStageLogic>(L[8]);
        DamagePanel = CheckAndAddComp<DamageShortCut>(L[9]);

        ChangePanelLabel = L[10].GetComponent<UILabel>();
        // Entry 11 is both m_panel, which OnHidePanel and OnShowPanel toggle, and the holder of
        // the show and hide tweens.
        m_panel = L[11];

        TweenPosition[] mTweens = L[11].GetComponents<TweenPosition>();
        ShowTween = mTweens[0];
        HideTween = mTweens[1];
        // Both tweens share OnTweenFinish, so the reward-icon event fires after expanding and
        // after collapsing, carrying the IsShow value of that moment.
        ShowTween.SetOnFinished(OnTweenFinish);
        HideTween.SetOnFinished(OnTweenFinish);

        GuildDinnerLogic = CheckAndAddComp<GuildDinnerStageUILogic>(L[12]);
        GuildDinnerBtn = L[13].transform;
        m_MainPanelTween = L[14].GetComponent<TweenPosition>();

        QingXuanBtn = L[15].transform;
        QingXuanShortCut = CheckAndAddComp<QingXuanShortCut>(L[16]);
        WorldBossChangePanel = L[17];
        m_WorldBossItem1 = CheckAndAddComp<UIItemCtrl>(L[18]);
        m_WorldBossItem2 = CheckAndAddComp<UIItemCtrl>(L[19]);

        var lstLabel = mAttr.m_lstLabel;
        m_WorldSceneName = lstLabel[0];

        // This replaces the list created in Awake. The indices used below are positions in the
        // prefab's button list. Buttons 0 and 1 are the hide and show buttons, and indices 10/11
        // and 6/16 route to the same handlers.
        mLstBtn = mAttr.m_lstUIButton;
        mLstBtn[0].ClickTime = 0.05f;
        mLstBtn[1].ClickTime = 0.05f;
        BtnAddClick(0, OnHideBtnClick);
        BtnAddClick(1, OnShowBtnClick);
        BtnAddClick(2, OnTeamBtnClick);
        BtnAddClick(3, OnMissionBtnClick);
        BtnAddClick(4, OnWorldBossBtnClick);
        BtnAddClick(5, OnDamageBtnClick);
        BtnAddClick(6, OnChangeBtnClick);
        BtnAddClick(7, HelpPanelBtnonclick);
        BtnAddClick(8, OnCopySceneBtnClick);
        BtnAddClick(9, OnPrisonBtnOnClick);
        BtnAddClick(10, OnMarryBtnClick);
        BtnAddClick(11, OnMarryBtnClick);
        BtnAddClick(13, OnGuildDuoMaoMaoOnClick);
        BtnAddClick(14, OnGuildDinnerBtnClick);
        BtnAddClick(15, OnQingXuanBtnClick);
        BtnAddClick(16, OnChangeBtnClick);
        //世界Boss道具
        BtnAddClick(17, OnUseBtnClick);
        BtnAddClick(18, OnRefreshBtnClick);
    }

    /// <summary>
    /// An index at or past the end of the list is skipped without error, so a shorter prefab button
    /// list loses only its trailing handlers.
    /// </summary>
    void BtnAddClick(int btnIndex, EventDelegate.Callback call)
    {
        if (mLstBtn.Count <= btnIndex)
        {
            return;
        }
        mLstBtn[btnIndex].onClick.Add(new EventDelegate(call));
    }


    /// <summary>
    /// Picks the layout first, using whether the current scene is a copy map, and then registers
    /// the handlers. Every registration here has an UnRegisterEvent counterpart in OnDisable with
    /// the same generic arguments, because the event manager matches on event type and delegate
    /// signature.
    /// </summary>
    public override void OnEnable()
    {
        UpdatePanel(GameManager.gameManager.CheckIsSceneCopyMap());
        //左侧tips
        CEventManager.Instance.RegisterEvent(EEventType.Event_AddApplicant, ShowTeamTips);
        CEventManager.Instance.RegisterEvent(EEventType.Event_JointTeam, OnJoinTeam);
        CEventManager.Instance.RegisterEvent<bool, int>(
           EEventType.Event_OpenWorldBossDamagePanel, ShowDamagePanel);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_UpdateGuildDinnerStagePanel, ShowGuildDinnerPanel);
        CEventManager.Instance.RegisterEvent<int>(
            EEventType.Event_UpdateWorldBossDamage, OnUpdateDamagePanel);
        CEventManager.Instance.RegisterEvent<bool, int>(
            EEventType.Event_ShowWorldBossSelectEffect, SetWorldBossSelectEffect);
        CEventManager.Instance.RegisterEvent<long>(
            EEventType.Event_UpdateLevelScene, SetMoXiangYaTimeLabel);

        // Other code can force a re-layout through this event. The bool means "show the copy-scene
        // layout", as in UpdatePanel.
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowHideLeftMissionPanel, UpdatePanel);

        CEventManager.Instance.RegisterEvent(
             EEventType.Event_OpenGuildDefencePanel, OpenGuildDefencePanel);

        CEventManager.Instance.RegisterEvent(
             EEventType.Event_OpenGuildGasRefiningPanel, OpenGuildGasRefiningPanel);

        CEventManager.Instance.RegisterEvent(
             EEventType.Event_OpenGuildBattlePanel, OpenGuildBattlePanel);

        CEventManager.Instance.RegisterEvent(
            EEventType.Event_UpdateDuoMaoMaoPanel, UpdateDuoMaoMaoPanel);

        //左侧按钮 任务显示与隐藏事件
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowLeftMissionPanel, ShowMissionPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_HideMissionTeamUI, OnHidePanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowMissionTeamUI, OnShowPanel);
        // Lets other code expand the column with the same path as the show button, including its
        // sound and tween.
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowMissionPanelByTween, OnShowBtnClick);

        //矿
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowMineCountInfo, ShowMineCountInfoUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowChestCountInfo, ShowChestCountInfoUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseMineCountInfo, CloseMineCountInfoUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseChestCountInfo, CloseChestCountInfoUI);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_UpdateAutoEquipUIAfterDeletItem, UpdateWorldBossItemCount);
    }

    /// <summary>
    /// Mirrors OnEnable's registrations and clears any world-boss selection effect, so handlers and
    /// effects do not outlive the enabled state.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AddApplicant, ShowTeamTips);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JointTeam, OnJoinTeam);
        CEventManager.Instance.UnRegisterEvent<bool, int>(
           EEventType.Event_OpenWorldBossDamagePanel, ShowDamagePanel);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_UpdateGuildDinnerStagePanel, ShowGuildDinnerPanel);

        CEventManager.Instance.UnRegisterEvent<int>(
            EEventType.Event_UpdateWorldBossDamage, OnUpdateDamagePanel);
        CEventManager.Instance.UnRegisterEvent<bool, int>(
            EEventType.Event_ShowWorldBossSelectEffect, SetWorldBossSelectEffect);
        CEventManager.Instance.UnRegisterEvent<long>(
            EEventType.Event_UpdateLevelScene, SetMoXiangYaTimeLabel);

        CEventManager.Instance.UnRegisterEvent(
             EEventType.Event_OpenGuildGasRefiningPanel, OpenGuildGasRefiningPanel);

        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowHideLeftMissionPanel, UpdatePanel);

        CEventManager.Instance.UnRegisterEvent(
             EEventType.Event_OpenGuildDefencePanel, OpenGuildDefencePanel);

        CEventManager.Instance.UnRegisterEvent(
            EEventType.Event_OpenGuildBattlePanel, OpenGuildBattlePanel);

        CEventManager.Instance.UnRegisterEvent(
            EEventType.Event_UpdateDuoMaoMaoPanel, UpdateDuoMaoMaoPanel);

        //左侧按钮 任务显示与隐藏事件
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowLeftMissionPanel, ShowMissionPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_HideMissionTeamUI, OnHidePanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowMissionTeamUI, OnShowPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowMissionPanelByTween, OnShowBtnClick);

        //矿
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowMineCountInfo, ShowMineCountInfoUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowChestCountInfo, ShowChestCountInfoUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseMineCountInfo, CloseMineCountInfoUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseChestCountInfo, CloseChestCountInfoUI);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_UpdateAutoEquipUIAfterDeletItem, UpdateWorldBossItemCount);

        WorldBossPanel.ClearEffect();
    }

    /// <summary>
    /// Unregisters through OnDisable, drops the button delegates, and resets both panel flags.
    /// Because IsShowDamagePanel is static, this reset keeps the next instance from opening in the
    /// damage layout.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        for (int i = 0; i < mLstBtn.Count; i++)
        {
            mLstBtn[i].onClick.Clear();
        }
        mLstBtn = null;

        IsShowDamagePanel = false;
        IsShowGuildDinnerPanel = false;
    }

    /// <summary>
    /// Runs on this component's update timer and only maintains the team tip.
    /// </summary>
    public override void Update()
    {
        UpdateTeamTips();
    }

    /// <summary>
    /// Event-driven switch to the mission tab. Unlike the mission button, it does nothing when the
    /// panel is already active and leaves the change button as it is.
    /// </summary>
    public void ShowMissionPanel()
    {
        if (MissionPanel.gameObject.activeSelf)
        {
            return;
        }
        ClearAllPanel();
        SetSelectHighLight(MissionBtn, true);
        MissionPanel.SetRootObjActive(true);
    }

    /// <summary>
    /// A click while the mission panel is already visible also opens the full mission list UI. The
    /// tab is then re-applied either way. Afterwards the change button is rebuilt, because
    /// ClearAllPanel hid it.
    /// </summary>
    public void OnMissionBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (MissionPanel.gameObject.activeSelf)
        {
            UIManager.ShowUI(UIInfo.MissionListPanel);
        }
        ClearAllPanel();
        SetSelectHighLight(MissionBtn, true);
        MissionPanel.SetRootObjActive(true);
        if (IsShowGuildDinnerPanel)
        {
            UpdateChangeBtnForGuildDinner();
        }
        else
        {
            UpodateChangeBtn();
        }
        DotUtil.Inst.Dot((int)DotHoleType.SwitchMissionTeamUILogic);
    }

    /// <summary>
    /// Opens the marriage info view without highlighting a tab. In running scene 116, ClearAllPanel
    /// leaves the marriage UI active but hides its MarryInfo child, so that child is turned back on
    /// here.
    /// </summary>
    public void OnMarryBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        ClearAllPanel();
        MarrySceneStageUI.transform.Find("MarryInfo").gameObject.SetActive(true);
        MarrySceneStageUI.gameObject.SetActive(true);
        MarrySceneStageUI.OnShow(false);
    }

    /// <summary>
    /// Same second-click pattern as the mission tab: clicking while the team panel is already shown
    /// opens the full team UI. Afterwards it tells listeners to move the copy-scene evaluation
    /// widget.
    /// </summary>
    public void OnTeamBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (TeamPanel.gameObject.activeSelf)
        {
            UIManager.ShowUI(UIInfo.TeamPanel);
        }
        ClearAllPanel();
        SetSelectHighLight(TeamBtn, true);
        TeamPanel.SetRootObjActive(true);

        CEventManager.Instance.FireEvent<bool>(EEventType.Event_MoveCSEvaluetion, true);
    }

    /// <summary>
    /// Toggles between the normal layout and a special one. With the damage or dinner panel
    /// visible, it returns to normal and asks the QingXuan short-cut to show its HuiMie panel.
    /// Otherwise it goes to the dinner layout if that flag is set, and else to the damage layout.
    /// </summary>
    public void OnChangeBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (DamagePanel.gameObject.activeSelf || GuildDinnerLogic.gameObject.activeSelf)
        {
            InitNormalPanel();
            QingXuanShortCut.ShowHuiMiePanel();
        }
        else
        {
            if (IsShowGuildDinnerPanel)
            {
                InitGuildDinnerPanel();
                return;
            }
            InitDamagePanel();
        }
    }

    /// <summary>
    /// SetShowChangeBtn decides visibility first, and may show the world-boss item widgets instead
    /// of the change button, in which case nothing more is done. Label ids: damage panel visible in
    /// a world-boss scene gives 11176, in running scene 1650 gives 1170035, and elsewhere gives
    /// 11177. Damage panel hidden gives 1170034 in scene 1650 and 11178 otherwise.
    /// </summary>
    void UpodateChangeBtn()
    {
        SetShowChangeBtn(IsShowDamagePanel);
        if (ChangePanel.activeSelf == false)
        {
            return;
        }
        if (DamagePanel.gameObject.activeSelf)
        {
            if (Utils.IsInWorldBossScene(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
            {
                UIManager.SetLabel(ChangePanelLabel,
                    StrDictionary.GetClientDictionaryString(11176));
            }
            else
            {
                if (GameManager.Instance.RunningScene == 1650)
                {
                    UIManager.SetLabel(ChangePanelLabel, StrDictionary.GetClientDictionaryString(1170035));
                }
                else
                {
                    UIManager.SetLabel(ChangePanelLabel, StrDictionary.GetClientDictionaryString(11177));
                }
            }
        }
        else
        {
            if (GameManager.Instance.RunningScene == 1650)
            {
                UIManager.SetLabel(ChangePanelLabel, StrDictionary.GetClientDictionaryString(1170034));
            }
            else
            {
                UIManager.SetLabel(ChangePanelLabel, StrDictionary.GetClientDictionaryString(11178));
            }
        }
    }

    /// <summary>
    /// Dinner counterpart of UpodateChangeBtn. Visibility follows IsShowGuildDinnerPanel. The label
    /// is 11177 while the dinner panel is shown and 10290 otherwise.
    /// </summary>
    void UpdateChangeBtnForGuildDinner()
    {
        SetShowChangeBtn(IsShowGuildDinnerPanel);
        if (ChangePanel.activeSelf == false)
        {
            return;
        }
        if (GuildDinnerLogic.gameObject.activeSelf)
        {
            UIManager.SetLabel(ChangePanelLabel,
                    StrDictionary.GetClientDictionaryString(11177));
        }
        else
        {
            UIManager.SetLabel(ChangePanelLabel,
                    StrDictionary.GetClientDictionaryString(10290));
        }
    }

    /// <summary>
    /// Switches to the team tab when the player joins a team, with no sound and without the
    /// second-click full team UI.
    /// </summary>
    public void OnJoinTeam()
    {
        ClearAllPanel();
        SetSelectHighLight(TeamBtn, true);
        TeamPanel.SetRootObjActive(true);
    }
    /// <summary>
    /// Returns early if the panel is already up, so repeated clicks do not clear and rebuild it.
    /// The change button is refreshed because ClearAllPanel hid it.
    /// </summary>
    public void OnWorldBossBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (WorldBossPanel.gameObject.activeSelf)
        {
            return;
        }
        ClearAllPanel();
        SetSelectHighLight(WorldBossBtn, true);
        WorldBossPanel.SetRootObjActive(true);
        UpodateChangeBtn();
    }

    /// <summary>
    /// Prison tab. Same early-return-then-switch pattern as the other tab buttons.
    /// </summary>
    public void OnPrisonBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (PrisonPanel.gameObject.activeSelf)
        {
            return;
        }
        ClearAllPanel();
        SetSelectHighLight(PrisonBtn, true);
        PrisonPanel.SetRootObjActive(true);
    }

    public void OnGuildDuoMaoMaoOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (GuildDuoMaoMaoPanel.gameObject.activeSelf)
        {
            return;
        }
        ClearAllPanel();
        SetSelectHighLight(GuildDuoMaoMaoBtn, true);
        GuildDuoMaoMaoPanel.SetRootObjActive(true);
    }

    /// <summary>
    /// Opens the damage tab and then rebuilds the change button and its label for the
    /// damage-visible case.
    /// </summary>
    public void OnDamageBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (DamagePanel.gameObject.activeSelf)
        {
            return;
        }
        ClearAllPanel();
        SetSelectHighLight(DamageBtn, true);
        DamagePanel.SetRootObjActive(true);
        UpodateChangeBtn();
    }

    /// <summary>
    /// Opens the dinner tab and uses the dinner-specific change label, which is 11177 while the
    /// dinner panel is visible.
    /// </summary>
    public void OnGuildDinnerBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (GuildDinnerLogic.gameObject.activeSelf)
        {
            return;
        }
        ClearAllPanel();
        SetSelectHighLight(GuildDinnerBtn, true);
        GuildDinnerLogic.SetRootObjActive(true);
        UpdateChangeBtnForGuildDinner();
    }
    /// <summary>
    /// 轻选副本
    /// </summary>
    public void OnQingXuanBtnClick()
    {
        // QingXuan tab. Same early-return-then-switch pattern.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (QingXuanShortCut.gameObject.activeSelf)
        {
            return;
        }
        ClearAllPanel();
        SetSelectHighLight(QingXuanBtn, true);
        QingXuanShortCut.SetRootObjActive(true);
    }

    /// <summary>
    /// After showing the copy-scene panel, it looks up the copy-scene limit row for
    /// PlayerDataPool.CopySceneId. The evaluation widget is shown when that row's EvaluationLogic
    /// is not -1, or when its CopySceneType is 11. If the row is missing, nothing is fired.
    /// </summary>
    public void OnCopySceneBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (CopySceneStagePanel.gameObject.activeSelf)
        {
            return;
        }
        ClearAllPanel();
        SetSelectHighLight(CopySceneBtn, true);
        CopySceneStagePanel.SetRootObjActive(true);

        Garrevex.Tab_CopySceneLimit dataInfo = DataInstance<Garrevex.Tab_CopySceneLimit>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId);
        if (dataInfo != null) 
        {
            if (dataInfo.EvaluationLogic != -1)
            {
                CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowCSEvaluetion, true);
            }
            else if (dataInfo.CopySceneType == 11)
            {
                CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowCSEvaluetion, true);
            } 
        }
        
    }

    /// <summary>
    /// Reset before playing, so each expansion starts from the beginning even if a previous tween
    /// was interrupted midway.
    /// </summary>
    void PlayShowTween()
    {
        ShowTween.ResetToBeginning();
        ShowTween.PlayForward();
        m_MainPanelTween.ResetToBeginning();
        m_MainPanelTween.PlayForward();
    }

    void PlayHideTween()
    {
        HideTween.ResetToBeginning();
        HideTween.PlayForward();
    }

    /// <summary>
    /// Sound plays before the guard, so it sounds even when the column is already expanded. Then it
    /// flips IsShow, syncs the mission panel's visibility flag and the two buttons, turns the
    /// section-reward effect on, and plays the tweens.
    /// </summary>
    public void OnShowBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (IsShow) return;

        IsShow = !IsShow;

        MissionPanel.bVisiable = IsShow;
        ShowBtn.SetActive(!IsShow);
        HideBtn.SetActive(IsShow);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowSectionRewardEffect, true);
        PlayShowTween();
    }

    /// <summary>
    /// Hides the whole panel root outright, without tweening. IsShow and the show/hide buttons keep
    /// their state.
    /// </summary>
    void OnHidePanel()
    {
        if (m_panel != null)
            m_panel.SetActive(false);
    }

    void OnShowPanel()
    {
        if (m_panel != null)
            m_panel.SetActive(true);
    }

    /// <summary>
    /// Mirror of OnShowBtnClick. It flips IsShow to false, turns the section-reward effect off, and
    /// plays only HideTween.
    /// </summary>
    public void OnHideBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (!IsShow) return;

        IsShow = !IsShow;
        MissionPanel.bVisiable = IsShow;
        ShowBtn.SetActive(!IsShow);
        HideBtn.SetActive(IsShow);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowSectionRewardEffect, false);
        PlayHideTween();
    }

    /// <summary>
    /// Acts only while collapsed. It fires the reward-effect event and plays the show tweens, and
    /// leaves IsShow, ShowBtn and HideBtn as they are.
    /// </summary>
    public void HelpPanelBtnonclick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (!IsShow)
        {
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowSectionRewardEffect, true);
            PlayShowTween();
        }
    }

    /// <summary>
    /// Ignored while the damage panel is hidden. A positive boss id refreshes the panel, and zero
    /// or a negative id resets it. A kill of the STARTING_BILLAGE boss is reported to the SDK once.
    /// The preference flag is set before the event is sent, so later updates skip the report.
    /// </summary>
    public void OnUpdateDamagePanel(int nWorldBossId)
    {
        if (DamagePanel.gameObject.activeSelf)
        {
            if (nWorldBossId > 0)
            {
                DamagePanel.UpdatePanel(nWorldBossId);

                if (nWorldBossId == (int)WORLDBOSS_ID.STARTING_BILLAGE && GameManager.gameManager.PlayerDataPool.WorldBossData.IsBossDie(nWorldBossId) && !PlayerPreferenceData.FirstKillBossChuWei)
                {
                    PlayerPreferenceData.FirstKillBossChuWei = true;
                    JsonData jsonData = ChanConnector.GetJsonData();
                    jsonData["event_type"] = "EventActivityComplete";
                    jsonData["ActivityName"] = "TBoss01";
                    jsonData["ActivityID"] = ((int)WORLDBOSSCAMP_ATTR_ID.THREE_CAMP_BOSS).ToString();
                    jsonData["ActivityClass"] = "Boss";
                    SdkEvent.Dot(jsonData);
                }
            }
            else
            {
                DamagePanel.ResetPanle();
            }
        }
    }

    /// <summary>
    /// Tells listeners whether the column ended up expanded, so the world-boss reward icon can
    /// follow it.
    /// </summary>
    public void OnTweenFinish()
    {
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_CloseWorldBossRewardIcon, IsShow);
    }

    /// <summary>
    /// A null transform or a missing HighLight child is ignored. Otherwise it toggles the child and
    /// resets the alpha of its first UISprite, including inactive ones, to 1.
    /// </summary>
    void SetSelectHighLight(Transform nTrans, bool nActive)
    {
        if (nTrans == null) return;
        var nTran = nTrans.Find("HighLight");
        if (nTran != null)
        {
            nTran.gameObject.SetActive(nActive);
            nTran.GetComponentInChildren<UISprite>(true).alpha = 1;
        }
    }

    /// <summary>
    /// Resets to a blank state: change and world-boss widgets hidden, every panel off, and every
    /// tab highlight off. Tab button visibility is not touched. The marriage UI is hidden, except
    /// in running scene 116, where it stays active through OnShow(false) with only its MarryInfo
    /// child hidden.
    /// </summary>
    void ClearAllPanel()
    {
        SetShowChangeBtn(false);
        MissionPanel.SetRootObjActive(false);
        QingXuanShortCut.SetRootObjActive(false);
        TeamPanel.SetRootObjActive(false);
        WorldBossPanel.SetRootObjActive(false);
        PrisonPanel.SetRootObjActive(false);
        DamagePanel.SetRootObjActive(false);
        GuildDinnerLogic.SetRootObjActive(false);
        GuildDuoMaoMaoPanel.SetRootObjActive(false);
        CopySceneStagePanel.SetRootObjActive(false);

        SetSelectHighLight(MissionBtn, false);
        SetSelectHighLight(PrisonBtn, false);
        SetSelectHighLight(TeamBtn, false);
        SetSelectHighLight(WorldBossBtn, false);
        SetSelectHighLight(DamageBtn, false);
        SetSelectHighLight(GuildDinnerBtn, false);
        SetSelectHighLight(CopySceneBtn, false);
        SetSelectHighLight(GuildDuoMaoMaoBtn, false);
        SetSelectHighLight(QingXuanBtn, false);

        MarrySceneStageUI.gameObject.SetActive(false);

        if (GameManager.gameManager.RunningScene == 116)
        {
            MarrySceneStageUI.gameObject.SetActive(true);
            MarrySceneStageUI.OnShow(false);
            MarrySceneStageUI.transform.Find("MarryInfo").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Priority order: the damage layout wins over the dinner layout, which wins over the normal
    /// one.
    /// </summary>
    void InitPanel()
    {
        if (IsShowDamagePanel)
        {
            InitDamagePanel();
            return;
        }
        if (IsShowGuildDinnerPanel)
        {
            InitGuildDinnerPanel();
            return;
        }
        InitNormalPanel();
    }

    /// <summary>
    /// Derives flags from the scene class id. Prison covers 160 to 178 inclusive, class 100 counts
    /// as DuoMaoMao only during activity 30, and 1650 counts as QingXuan. The mission button shows
    /// only when none of these apply. For example, class 165 hides the mission button and shows the
    /// prison button. If the team panel is open, it stays selected and only button visibility
    /// changes.
    /// </summary>
    void InitNormalPanel()
    {
        ClearAllPanel();

        bool isWorldBossScene = Utils.IsInWorldBossScene(GameManager.gameManager.PlayerDataPool.CurSceneClassId);
        bool isPrisonScene = GameManager.gameManager.PlayerDataPool.CurSceneClassId >= 160 &&
                             GameManager.gameManager.PlayerDataPool.CurSceneClassId <= 178;

        bool isDuoMaoMaoScene = GameManager.gameManager.PlayerDataPool.CurSceneClassId == 100;
        bool isQingXuanScene = GameManager.gameManager.PlayerDataPool.CurSceneClassId == 1650;

        if (isDuoMaoMaoScene)
        {
            isDuoMaoMaoScene = ActivityUtils.IsActivityTime(30);
        }

        MissionBtn.gameObject.SetActive(!isWorldBossScene && !isPrisonScene && !isDuoMaoMaoScene && !isQingXuanScene);
        WorldBossBtn.gameObject.SetActive(isWorldBossScene);
        PrisonBtn.gameObject.SetActive(isPrisonScene);
        GuildDuoMaoMaoBtn.gameObject.SetActive(isDuoMaoMaoScene);
        DamageBtn.gameObject.SetActive(false);
        GuildDinnerBtn.gameObject.SetActive(false);
        CopySceneBtn.gameObject.SetActive(false);
        QingXuanBtn.gameObject.SetActive(isQingXuanScene);

        // Keeps an open team tab in place. Without this check, a re-layout would switch the player
        // away from the team panel.
        if (!TeamPanel.gameObject.activeSelf)
        {
            MissionPanel.SetRootObjActive(!isWorldBossScene && !isPrisonScene && !isDuoMaoMaoScene && !isQingXuanScene);
            SetSelectHighLight(MissionBtn, MissionPanel.gameObject.activeSelf);
            WorldBossPanel.SetRootObjActive(isWorldBossScene);
            SetSelectHighLight(WorldBossBtn, isWorldBossScene);

            PrisonPanel.SetRootObjActive(isPrisonScene);
            PrisonBtn.gameObject.SetActive(isPrisonScene);
            SetSelectHighLight(PrisonBtn, isPrisonScene);

            GuildDuoMaoMaoBtn.gameObject.SetActive(isDuoMaoMaoScene);
            GuildDuoMaoMaoPanel.SetRootObjActive(isDuoMaoMaoScene);
            SetSelectHighLight(GuildDuoMaoMaoBtn, isDuoMaoMaoScene);

            QingXuanShortCut.SetRootObjActive(isQingXuanScene);
            SetSelectHighLight(QingXuanBtn, isQingXuanScene);
        }

        if (IsShowGuildDinnerPanel)
        {
            UpdateChangeBtnForGuildDinner();
        }
        else
        {
            UpodateChangeBtn();
        }

        // Class 100 during activity 31 also opens the gas-refining layout, which replaces the
        // normal layout just built, because it goes through InitCopyScenePanel.
        bool isGuildGasRefining = GameManager.gameManager.PlayerDataPool.CurSceneClassId == 100;
        if (isGuildGasRefining) 
        {
            isGuildGasRefining = ActivityUtils.IsActivityTime(31);
        }

        if (isGuildGasRefining)
        {
            OpenGuildGasRefiningPanel();
        }
    }

    /// <summary>
    /// Shows only the damage tab among the scene tabs and hides the copy-scene panel directly. The
    /// final UpodateChangeBtn restores the change widgets that ClearAllPanel hid, according to
    /// IsShowDamagePanel.
    /// </summary>
    void InitDamagePanel()
    {
        ClearAllPanel();
        PrisonBtn.gameObject.SetActive(false);
        WorldBossBtn.gameObject.SetActive(false);
        MissionBtn.gameObject.SetActive(false);
        SetSelectHighLight(DamageBtn, true);
        DamagePanel.SetRootObjActive(true);
        DamageBtn.gameObject.SetActive(true);
        GuildDinnerBtn.gameObject.SetActive(false);

        CopySceneBtn.gameObject.SetActive(false);
        CopySceneStagePanel.gameObject.SetActive(false);
        QingXuanBtn.gameObject.SetActive(false);
        UpodateChangeBtn();
    }

    /// <summary>
    /// Dinner counterpart of InitDamagePanel. The dinner tab is the only scene tab shown and
    /// selected, and the dinner-specific change label is applied.
    /// </summary>
    void InitGuildDinnerPanel()
    {
        ClearAllPanel();
        PrisonBtn.gameObject.SetActive(false);
        WorldBossBtn.gameObject.SetActive(false);
        MissionBtn.gameObject.SetActive(false);
        SetSelectHighLight(GuildDinnerBtn, true);
        GuildDinnerBtn.gameObject.SetActive(true);
        DamageBtn.gameObject.SetActive(false);

        CopySceneBtn.gameObject.SetActive(false);
        CopySceneStagePanel.gameObject.SetActive(false);
        GuildDinnerLogic.SetRootObjActive(true);
        UpdateChangeBtnForGuildDinner();
    }

    /// <summary>
    /// Handler for the damage-panel event. The flag is stored first, because InitDamagePanel and
    /// UpodateChangeBtn read it. False returns to the normal layout. True builds the damage layout
    /// and then initialises the panel for the given boss id.
    /// </summary>
    void ShowDamagePanel(bool bActive, int nWorldBossId)
    {
        IsShowDamagePanel = bActive;
        SetShowChangeBtn(IsShowDamagePanel);
        if (!IsShowDamagePanel)
        {
            InitNormalPanel();
        }
        else
        {
            UpodateChangeBtn();
            InitDamagePanel();
            DamagePanel.Init(nWorldBossId);
        }
    }

    /// <summary>
    /// Handler for entering or leaving the dinner area. On leaving, it re-lays out to normal only
    /// if the team tab is not open. On entering, it switches to the dinner layout and initialises
    /// it.
    /// </summary>
    void ShowGuildDinnerPanel(bool isEnterArea)
    {
        IsShowGuildDinnerPanel = isEnterArea;
        GuildDinnerLogic.gameObject.SetActive(IsShowGuildDinnerPanel);
        if (!IsShowGuildDinnerPanel)
        {
            if (!TeamPanel.gameObject.activeSelf)
            {
                InitNormalPanel();
            }
        }
        else
        {
            InitGuildDinnerPanel();
            GuildDinnerLogic.Init();
        }
    }

    /// <summary>
    /// Runs only while the tip is lit. It turns the tip off once the applicant list is empty, which
    /// the team manager changes elsewhere.
    /// </summary>
    void UpdateTeamTips()
    {
        if (TeamManager == null)
        {
            return;
        }
        if (IsShowTeamTips == false)
        {
            return;
        }
        if (TeamManager.LstNewApplicant.Count == 0)
        {
            IsShowTeamTips = false;
            UIChecker.SetActive(TeamTips, false);
        }
    }

    /// <summary>
    /// Fired when an applicant is added. It lights the tip only if the list is non-empty and the
    /// tip is not already on.
    /// </summary>
    void ShowTeamTips()
    {
        if (TeamManager == null)
        {
            return;
        }
        if (IsShowTeamTips)
        {
            return;
        }
        if (TeamManager.LstNewApplicant.Count > 0)
        {
            IsShowTeamTips = true;
            TeamTips.SetActive(true);
        }
    }
    /// <summary>
    /// False clears the world-boss panel's selection effect. True selects the boss with the given
    /// id.
    /// </summary>
    void SetWorldBossSelectEffect(bool bSelect, int nId)
    {
        if (!bSelect)
        {
            WorldBossPanel.ClearEffect();
            return;
        }
        WorldBossPanel.SelectWorldBoss(nId);
    }

    /// <summary>
    /// Forwards the level-scene time value unchanged to the world-boss panel.
    /// </summary>
    void SetMoXiangYaTimeLabel(long lTime)
    {
        WorldBossPanel.SetMoXiangYaTimeLabel(lTime);
    }

    /// <summary>
    /// Resets the copy-scene evaluation widget, tells listeners whether the openly button applies
    /// (true outside copy maps), and then routes. A copy map goes to InitCopyScenePanel. Running
    /// scene 116 goes to the marriage layout. Anything else goes to InitPanel.
    /// </summary>
    public void UpdatePanel(bool bShowCopyScenePanel)
    {

        CEventManager.Instance.FireEvent(EEventType.Event_ClearCSEvaluetion);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_IsOpenlyBtn, bShowCopyScenePanel ? false : true);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowCSEvaluetion, false);
        if (bShowCopyScenePanel)
        {
            InitCopyScenePanel();
        }
        else
        {
            if (GameManager.gameManager.RunningScene == 116)
            {
                InitMarryScene();
            }
            else
            {
                InitPanel();
            }

        }
    }

    /// <summary>
    /// Marriage layout. The team button is forced visible and the mission and copy-scene buttons
    /// are hidden. Other tab buttons keep their previous visibility.
    /// </summary>
    public void InitMarryScene()
    {
        ClearAllPanel();
        TeamBtn.gameObject.SetActive(true);
        MissionBtn.gameObject.SetActive(false);
        CopySceneBtn.gameObject.SetActive(false);

        MarrySceneStageUI.gameObject.SetActive(true);
        MarrySceneStageUI.OnShow(true);

        MarrySceneStageUI.transform.Find("MarryInfo").gameObject.SetActive(true);
    }

    /// <summary>
    /// Copy-scene layout. A missing scene class row falls back to InitPanel. Otherwise, the openly
    /// button follows the row's IsCanFly. Class 160 to 170 also falls back to InitPanel, so for
    /// example class 165 ends up in the prison layout. A copy-scene type of 1 requests the tower
    /// stage info for the next tower id.
    /// </summary>
    public void InitCopyScenePanel()
    {
        ClearAllPanel();
        PrisonBtn.gameObject.SetActive(false);
        WorldBossBtn.gameObject.SetActive(false);
        MissionBtn.gameObject.SetActive(false);
        DamageBtn.gameObject.SetActive(false);
        GuildDinnerBtn.gameObject.SetActive(false);
        SetSelectHighLight(CopySceneBtn, true);
        CopySceneStagePanel.SetRootObjActive(true);
        CopySceneBtn.gameObject.SetActive(true);
        CEventManager.Instance.FireEvent(EEventType.Event_ClearCSEvaluetion);
        int sceneId = GameManager.gameManager.PlayerDataPool.CurSceneClassId;
        Garrevex.Tab_SceneClass sceneClassData = DataInstance<Garrevex.Tab_SceneClass>.Instance.GetDataById(sceneId);

        if (sceneClassData == null)
        {
            InitPanel();
            return;
        }

        CEventManager.Instance.FireEvent<bool>(EEventType.Event_IsOpenlyBtn, sceneClassData.IsCanFly ? true : false);

        if (sceneId >= 160 && sceneId <= 170)
        {
            InitPanel();
            return;
        }

        var DataInfo = DataInstance<Garrevex.Tab_CopySceneLimit>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId);
        if (DataInfo != null && DataInfo.CopySceneType == 1)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateTowerStageInfo,
                TowerPanel.GetNextTowerId());
            return;
        }

    }

    /// <summary>
    /// 打开家族采气场景ui
    /// </summary>
    void OpenGuildGasRefiningPanel()
    {
        // Reuses the copy-scene layout and then hides the evaluation widget that the layout may
        // bring up.
        InitCopyScenePanel();
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowCSEvaluetion, false);
    }
    /// <summary>
    /// 打开家族防御ui
    /// </summary>
    void OpenGuildDefencePanel()
    {
        // Same as the gas-refining case: copy-scene layout, then the evaluation widget is hidden.
        InitCopyScenePanel();
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowCSEvaluetion,false);
    }
    /// <summary>
    /// 打开家族战
    /// </summary>
    void OpenGuildBattlePanel()
    {
        // The evaluation widget is hidden before the layout is built. InitCopyScenePanel itself
        // fires only the evaluation-clear event, not a show.
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowCSEvaluetion, false);
        InitCopyScenePanel();
    }

    /// <summary>
    /// 更新愤怒猫猫活动
    /// </summary>
    void UpdateDuoMaoMaoPanel() 
    {
        // Outside activity 30 in class 100, the normal layout is applied. That leaves the
        // DuoMaoMao button hidden, so the final check applies the normal layout a second time.
        // Inside the activity, it returns if the button is already visible, and otherwise re-lays
        // out to show it.
        bool isDuoMaoMaoScene = GameManager.gameManager.PlayerDataPool.CurSceneClassId == 100;
        if (isDuoMaoMaoScene)
        {
            isDuoMaoMaoScene = ActivityUtils.IsActivityTime(30);
        }
        if (!isDuoMaoMaoScene)
        {
            InitNormalPanel();
        }

        if (GuildDuoMaoMaoBtn.gameObject.activeSelf)
        {
            return;
        }
        InitNormalPanel();
    }

    #region 矿和宝箱数量展示
    //矿数量
    public void ShowMineCountInfoUI()
    {
        // Shows the mine counter and sends one group-point position request per mine type, one for
        // the mystery treasure and one for the star mine.
        MineCountLogic.SetRootObjActive(true);

        //1.神秘宝矿
        CG_GetAllGroupPointObjPos sendMessageMystery = new CG_GetAllGroupPointObjPos();
        sendMessageMystery.GroupPointId = (int)OBJ_RESOURCES_POINT_ATTR.COLLECTION_TREASURE;
        NetworkSystem.Instance.SendMessage(sendMessageMystery);

        //2.星耀之矿
        CG_GetAllGroupPointObjPos sendMessageStar = new CG_GetAllGroupPointObjPos();
        sendMessageStar.GroupPointId = (int)OBJ_RESOURCES_POINT_ATTR.COLLECTION_STAR;
        NetworkSystem.Instance.SendMessage(sendMessageStar);
    }

    public void CloseMineCountInfoUI()
    {
        MineCountLogic.SetRootObjActive(false);
    }

    //宝箱数量
    public void ShowChestCountInfoUI()
    {
        // The counter is shown in any scene, but requests are sent only in running scene 118
        // (silver and iron chests) or 119 (silver-2 and copper chests). Other scenes send nothing.
        ChestCountLogic.SetRootObjActive(true);
        if (GameManager.gameManager.RunningScene == 118)
        {
            //白银 宝箱
            CG_GetAllGroupPointObjPos sendMessageREDCHEST = new CG_GetAllGroupPointObjPos();
            sendMessageREDCHEST.GroupPointId = (int)Obj_ResPoint_Attr_id.RESPOINT_ATTR_CREATE_ID_RESOURCES_POINT_OBJ_CHEST_SILVER;
            NetworkSystem.Instance.SendMessage(sendMessageREDCHEST);

            //白银 铁箱
            CG_GetAllGroupPointObjPos sendMessageYellowCHEST = new CG_GetAllGroupPointObjPos();
            sendMessageYellowCHEST.GroupPointId = (int)Obj_ResPoint_Attr_id.RESPOINT_ATTR_CREATE_ID_RESOURCES_POINT_OBJ_CHEST_IRON;
            NetworkSystem.Instance.SendMessage(sendMessageYellowCHEST);
        }
        else if (GameManager.gameManager.RunningScene == 119)
        {
            //黄金 银箱
            CG_GetAllGroupPointObjPos sendMessageGrayCHEST = new CG_GetAllGroupPointObjPos();
            sendMessageGrayCHEST.GroupPointId = (int)Obj_ResPoint_Attr_id.RESPOINT_ATTR_CREATE_ID_RESOURCES_POINT_OBJ_CHEST_SILVER_2;
            NetworkSystem.Instance.SendMessage(sendMessageGrayCHEST);

            //黄金 铜箱
            CG_GetAllGroupPointObjPos sendMessageBlackCHEST = new CG_GetAllGroupPointObjPos();
            sendMessageBlackCHEST.GroupPointId = (int)Obj_ResPoint_Attr_id.RESPOINT_ATTR_CREATE_ID_RESOURCES_POINT_OBJ_CHEST_COPPER;
            NetworkSystem.Instance.SendMessage(sendMessageBlackCHEST);
        }
    }

    public void CloseChestCountInfoUI()
    {
        ChestCountLogic.SetRootObjActive(false);
    }
    #endregion
    #region 世界Boss道具的展示和使用刷新
    /// <summary>
    /// 设置世界Boss面板展示
    /// </summary>
    /// <param name="isShow"></param>
    void SetShowChangeBtn(bool isShow)
    {
        // When shown, a scene row whose BossTimes and BOSSRefresh are both above zero shows the
        // world-boss item widgets in place of the change button. For example, BossTimes 0 shows
        // the plain change button. Hiding turns both off.
        if(isShow)
        {
            //切换世界boss场景道具展示
            bool isSceneCanUse = false;
            var curSceneInfo = DataInstance<Garrevex.Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CurSceneClassId);
            if(curSceneInfo != null && curSceneInfo.BossTimes > 0 && curSceneInfo.BOSSRefresh >0)
            {
                isSceneCanUse = true;
            }
            WorldBossChangePanel.SetActive(isSceneCanUse);
            ChangePanel.SetActive(!isSceneCanUse);
            UpdateWorldBossItemCount();
        }
        else
        {
            ChangePanel.SetActive(false);
            WorldBossChangePanel.SetActive(false);
        }
    }


    /// <summary>
    /// 刷新世界boss道具
    /// </summary>
    void UpdateWorldBossItemCount(bool stage = false)
    {
        // Also handles the item-deleted event. It acts only while the world-boss widgets are
        // visible. The scene row's BossTimes and BOSSRefresh are used as item ids. Each widget is
        // updated only if that id has a common-item row, and it shows the backpack count against a
        // need of 1.
        if(WorldBossChangePanel.activeSelf == true)
        {
            var curSceneInfo = DataInstance<Garrevex.Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CurSceneClassId);
            if (curSceneInfo == null)
            {
                return;
            }
            UIManager.SetLabel(m_WorldSceneName, curSceneInfo.Name);
            var ShowType = Utils.GetBitNumOfItemShowTypeList((int)ITEM_UNKNOWN_ATTRIBUTE_ID.UNKNOWN_ATTRIBUTE_ID_SHOW_TYPE_4);
            //Boss挑战券
            int nItemId1 = curSceneInfo.BossTimes;
            if (DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById(nItemId1) != null)
            {
                CItem item = new CItem();
                item.ItemId = nItemId1;
                item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId1);
                m_WorldBossItem1.SetNeedCount(1, false, false);
                m_WorldBossItem1.ChangeItem(item, ShowType);
                m_WorldBossItem1.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
            //刷新券
            int nItemId2 = curSceneInfo.BOSSRefresh;
            if (DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById(nItemId2) != null)
            {
                CItem item = new CItem();
                item.ItemId = nItemId2;
                item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId2);
                m_WorldBossItem2.SetNeedCount(1, false, false);
                m_WorldBossItem2.ChangeItem(item, ShowType);
                m_WorldBossItem2.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }
    }

    /// <summary>
    /// 使用
    /// </summary>
    void OnUseBtnClick()
    {
        // Uses one of the item whose id is the scene's BossTimes. If the scene row or the backpack
        // item is missing, nothing happens.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int id = GameManager.gameManager.PlayerDataPool.CurSceneClassId;
        var curSceneInfo = DataInstance<Garrevex.Tab_SceneClass>.Instance.GetDataById(id);
        if (curSceneInfo == null)
        {
            return;
        }
        CItem item = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(curSceneInfo.BossTimes);
        if (item == null)
        {
            return;
        }
        Singleton<ObjManager>.Instance.MainPlayer.UseItem(item, 1, false);
    }

    void OnRefreshBtnClick()
    {
        // Same as OnUseBtnClick, but for the scene's BOSSRefresh item.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int id = GameManager.gameManager.PlayerDataPool.CurSceneClassId;
        var curSceneInfo = DataInstance<Garrevex.Tab_SceneClass>.Instance.GetDataById(id);
        if (curSceneInfo == null)
        {
            return;
        }
        CItem item = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(curSceneInfo.BOSSRefresh);
        if (item == null)
        {
            return;
        }
        Singleton<ObjManager>.Instance.MainPlayer.UseItem(item, 1, false);
    }
    #endregion
}
