/*
 * Drives the in-game chat panel: switching channel tabs, showing each channel's history in one of
 * two list views, composing text and shout messages with emotion tokens and equipment, item and
 * position links, and recording and auto-playing voice clips. Awake binds widgets by path and by
 * index into the attribute lists, wires the button and input callbacks, then runs OnEnable and
 * Start so the World tab is selected. Update polls the chat manager each frame while the panel is
 * open to merge new cached messages, page in older history during drags and keep the input label
 * aligned. The speech state machine and queued voice playback run every frame whether or not the
 * panel is open. Outgoing text passes through ChackMsgLength and ResetUrlStartPositon before it is
 * sent, and a local copy is added to the send history; other systems reach the window through
 * CEventManager events registered in OnEnable and removed in OnDisable.
 */
using System;
using UnityEngine;
using Garrevex;
using Games.Item;
using Games.GlobeDefine;
using System.Collections;
using Games.LogicObj;
using System.Collections.Generic;
using Games;

/// <summary>
/// Shares mInputStr and the live link list between the normal and shout inputs; SetShoutInput swaps
/// which input, label and link list are bound, and every link and length routine acts on whichever
/// is bound at the time.
/// </summary>
public class ChatWindow : ComponentBase
{
    /// <summary>
    /// Side the input label is anchored to; ChangeInputLabelPos calls ChangePos only when this flag
    /// has to flip, so the label is moved once per change rather than every frame.
    /// </summary>
    private bool m_IsPosRight = true;
    /// <summary>
    /// Input text as of the previous OnInputFieldChange call; the next call diffs against it to
    /// move or drop link entries, so it has to follow the bound input's value.
    /// </summary>
    private string mInputStr = "";
    /// <summary>
    /// Voice-recording phases; SetSpeechState shows the matching child of SpeechPanel for Start,
    /// End, Cancle and WaitRead, and hides the whole panel for Invalid.
    /// </summary>
    private enum SpeechState : int
    {
        Invalid = 0,
        Start = 1,
        End = 2,
        Cancle = 3,
        WaitRead = 4,
    }

    /// <summary>
    /// Channel whose history is shown; ChangeChannel ignores a request equal to it, which is why
    /// Start, OnOpenChatWindow and OnCleanChat set it to INVALID first to force a reload.
    /// </summary>
    public EChannalType CurrentChannel;
    public EChannalType LastChannel;

    //主面板元素
    public ChatListView NormalListView;
    /// <summary>
    /// Used for the SYSTEM and PERSON channels, with 30-unit line spacing instead of 20; every
    /// other channel shares NormalListView.
    /// </summary>
    public ChatListView SystemListView;

    private GameObject WorldBtn;
    private GameObject ShoutBtn;
    public GameObject GuildBtn;
    private GameObject CurrentBtn;
    private GameObject TeamBtn;
    private GameObject FormTeamBtn;
    private GameObject SystemBtn;
    private GameObject PersonBtn;
    private GameObject KuaFuBtn;
    private GameObject ShenYuBtn;
    private GameObject ShenYuCamp;
    public UIScrollView ScrollView;
    private GameObject PanelContainer;

    private GameObject ChatUnreadNotice;
    public UILabel ChatUnreadLabel;

    public ChatEmotionPanel EmotionPanel;
    public TweenPosition EmotionPanelTween;

    private GameObject NospeakingNote;
    private GameObject InputContainer;
    public ChatUIInput NormalInput;
    public UIPanel NormalInputPanel;

    //喊话内嵌面板
    private GameObject ShoutPanel;
    public ChatUIInput ShoutInput;

    [HideInInspector]
    public UIInput InputWindow;
    [HideInInspector]
    public UILabel InputLabel;
    public UILabel NormalInputLabel;
    public UILabel ShoutInputLabel;

    private GameObject NoGuildPanel;
    private GameObject NoTeamPanel;

    private GameObject GuildDinnerQuestion;
    public UILabel QuestionLabel;
    private GameObject GuildDinnerAnswer;
    public UILabel AnswerLabel;

    private GameObject AudioBtn;

    public ChatMissionTipUILogic ChatMissionPanel;

    private GameObject SpeechPanel;
    private GameObject StartSpeech;
    private GameObject EndSpeech;
    private GameObject CancleSpeech;
    private GameObject WaitReadSpeech;

    public TweenPosition TweenShowUI;
    public TweenPosition TweenCloseUI;
    public TweenPosition TweenUp;
    public TweenPosition TweenReset;

    private bool isUIOpen = false;
    private GameObject GuildRedPoint;
    private GameObject ShoutRedPoint;
    private GameObject TeamRedPoint;
    private GameObject GoToPositionBtn;
    private GameObject GoToBtn;

    public UIItemCtrl m_ShoutNeedItemCtrl;
    public bool IsUIOpen
    {
        get { return isUIOpen; }
    }

    #region 锁定聊天信息
    private GameObject chatLockBg1;
    private GameObject chatLockBg2;
    public UISprite chatLockState;
    public UITweener chatLockTween;
    /// <summary>
    /// While true and the list is bottom-anchored, UpdateChatMessage stops merging cached messages,
    /// so they pile up in the cache and show as the unread count instead.
    /// </summary>
    private bool isLockChat = false;
    #endregion

    #region 超链接相关
    /// <summary>
    /// Points at NormalUrlDataList or ShoutUrlDataList depending on SetShoutInput; each entry's
    /// StartPos is a character index into the bound input's text.
    /// </summary>
    public List<UrlData> mUrlDataList;
    private List<UrlData> NormalUrlDataList;
    private List<UrlData> ShoutUrlDataList;
    /// <summary>
    /// Width of the "[:" opener that ChackMsgLength skips to reach an emotion name, and the length
    /// each recognized emotion counts for in the total.
    /// </summary>
    private const int EMOTIONLENGTH = 2;
    /// <summary>
    /// Limit ChackMsgLength checks: the text outside emotions plus EMOTIONLENGTH per emotion must
    /// not exceed 50.
    /// </summary>
    private const int MSGMAXLENGTH = 50;
    #endregion

    #region 固定偏移相关
    /// <summary>
    /// Set between the scroll view's drag-start and drag-finished callbacks; UpdateScrollView does
    /// nothing outside that window.
    /// </summary>
    private bool m_IsDragScrollView = false;
    /// <summary>
    /// Clip offset y recorded at drag start; CanLockChatMessage and CanUnLockChatMessage compare
    /// the current offset with it to tell which way the drag went.
    /// </summary>
    private float m_ScrollViewOffset = 0f;
    #endregion

    /// <summary>
    /// List view of the current channel, chosen in ChangeChannel; it stays null until the first
    /// channel change.
    /// </summary>
    private ChatListView ListView;

    //当前聊天文本步数
    private int ChatStep;

    //当前拖拽的坐标
    private float TouchPositionY;
    //最小的拖拽间隔
    private float TouchDelay = 40f;

    //是否拖动了语音按钮
    private bool IsDragSoundBtn = false;
    //是否按了语音按钮
    private bool m_IsPressSoundBtn = false;


    /// <summary>
    /// Channel that a touch-initiated recording targets; ChangeChannel sets it to each new channel
    /// and SetAudioChannal can override it.
    /// </summary>
    public EChannalType SoundChannal;

    #region 语音输入状态
    /// <summary>
    /// Current recording phase; only SetSpeechState writes it, which keeps the speech panel's
    /// children in step with it.
    /// </summary>
    private SpeechState m_SpeechState;
    /// <summary>
    /// Seconds a finished recording may sit in WaitRead before UpdateSpeechState cancels it.
    /// </summary>
    private float SpeechOutTime = 5f;
    /// <summary>
    /// Longest recording, in the units ChatManager.GetSpeechTime reports; AudioBtnOnPress replaces
    /// the default 10 with the channel's Tab_ChatLimit value when such a row exists.
    /// </summary>
    private float MaxSpeechDuration = 10;
    #endregion

    /// <summary>
    /// Looked up on each access so a changed or missing main player is seen; the send paths return
    /// early when it is null.
    /// </summary>
    private Obj_MainPlayer objMainPlayer
    {
        get
        {
            return Singleton<ObjManager>.Instance.MainPlayer;
        }
    }
    private ChatManager ChatManager
    {
        get
        {
            return GameManager.gameManager.ChatManager;
        }
    }

    private GameObject m_tips_fangZhaPian;

    /// <summary>
    /// Clip region captured by OnUIAdapt; while it is still all zeros, ResetScrollView and
    /// OnRefreshGuildDinnerQuestion do not restore anything.
    /// </summary>
    private Vector4 BaseVector = new Vector4(0f, 0f, 0f, 0f);
    /// <summary>
    /// Scroll view local position captured together with BaseVector; OnNoPanelActive offsets from
    /// it and ResetScrollView restores it.
    /// </summary>
    private Vector3 ScrollViewPos = new Vector3(0f, 0f, 0f);
    /// <summary>
    /// Recomputed on every channel click; it decides both whether the voice button shows and which
    /// of the two input layouts is applied.
    /// </summary>
    private bool isShowAudioBtn = true;

    /// <summary>
    /// Countdown second last recorded by UpdateGuildDinnerQuestion; an equal value skips rewriting
    /// the banner within the same second.
    /// </summary>
    private int m_lastTotalSecond = -1;

    #region 喊话类型按钮参数
    /// <summary>
    /// Shout button object; ExeChannelBtnClick slides it between a spot beside the position button
    /// and a centred spot.
    /// </summary>
    private GameObject m_ShoutBtnObj;
    /// <summary>
    /// Grid holding the channel tabs; ResetTheShenYuBtn repositions it after showing or hiding tabs
    /// so no gap is left.
    /// </summary>
    private UIGrid m_BtnGrid;
    #endregion

    /// <summary>
    /// Binds everything before first use: named children by path, the rest by index into
    /// GetAttrList's GameObject and UIButton lists, so each index must keep matching those lists'
    /// order or fields bind to the wrong objects.
    /// </summary>
    public override void Awake()
    {
        // Bit count for showing the shout item, passed to UIItemCtrl.ChangeItem in
        // RealUpdateShoutItemNum.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(5001);
        CurrentChannel = EChannalType.WORLD;
        LastChannel = EChannalType.INVALID;
        SoundChannal = EChannalType.INVALID;

        AdaptiveChatWindow adaptiveChat = this.CheckAndAddComp<AdaptiveChatWindow>(this.gameObject);
        WorldBtn = transform.Find("Btns/WorldBtn").gameObject;
        ShoutBtn = transform.Find("Btns/ShoutBtn").gameObject;
        GuildBtn = transform.Find("Btns/GuildBtn").gameObject;
        CurrentBtn = transform.Find("Btns/CurrentBtn").gameObject;
        TeamBtn = transform.Find("Btns/TeamBtn").gameObject;
        FormTeamBtn = transform.Find("Btns/FormTeamBtn").gameObject;
        SystemBtn = transform.Find("Btns/SystemBtn").gameObject;
        PersonBtn = transform.Find("Btns/PersonBtn").gameObject;
        KuaFuBtn = transform.Find("Btns/KuaFuBtn").gameObject;
        ShenYuBtn = transform.Find("Btns/ShenYuBtn").gameObject;
        ShenYuCamp = transform.Find("Btns/ShenYuCampBtn").gameObject;


        PanelContainer = transform.Find("Talk/Container").gameObject;

        ChatUnreadNotice = transform.Find("Talk/weidu").gameObject;

        NospeakingNote = transform.Find("Bottom/NospeakingNote").gameObject;
        InputContainer = transform.Find("Bottom/InputContainer").gameObject;

        NoGuildPanel = transform.Find("Talk/Panel/NoGuild").gameObject;

        NoTeamPanel = transform.Find("Talk/Panel/NoTeam").gameObject;

        GuildDinnerQuestion = transform.Find("Talk/Panel/GuildDinnerQuestion/Question").gameObject;
        GuildDinnerAnswer = transform.Find("Talk/Panel/GuildDinnerQuestion/Answer").gameObject;
        AudioBtn = transform.Find("Bottom/AudioBtn").gameObject;

        GuildRedPoint = transform.Find("Btns/GuildBtn/RedPoint").gameObject;
        ShoutRedPoint = transform.Find("Btns/ShoutBtn/RedPoint").gameObject;
        TeamRedPoint = transform.Find("Btns/TeamBtn/RedPoint").gameObject;
        GoToPositionBtn = transform.Find("Bottom/PositionBtn/PositionBtn").gameObject;
        GoToBtn = transform.Find("Bottom/PositionBtn").gameObject;
        chatLockBg1 = transform.Find("Bottom/LockBtn/lockBg1").gameObject;
        chatLockBg2 = transform.Find("Bottom/LockBtn/lockBg2").gameObject;

        AttributeList list = GetAttrList();
        List<GameObject> goList = list.m_lstGameObj;
        GameObject go = goList[0];
        NormalListView = this.CheckAndAddComp<ChatListView>(go);
        NormalListView.isWorldListView = true;
        GameObject go2 = goList[1];
        SystemListView = this.CheckAndAddComp<ChatListView>(go2);
        go = goList[2];
        ScrollView = go.GetComponent<UIScrollView>();
        go = goList[3];
        ChatUnreadLabel = go.GetComponent<UILabel>();
        go = goList[4];
        EmotionPanel = this.CheckAndAddComp<ChatEmotionPanel>(go);
        EmotionPanelTween = EmotionPanel.gameObject.GetComponent<TweenPosition>();
        go = goList[5];
        NormalInput = go.GetComponent<ChatUIInput>();
        go = goList[6];
        NormalInputPanel = go.GetComponent<UIPanel>();
        go = goList[7];
        ShoutInput = go.GetComponent<ChatUIInput>();
        go = goList[8];
        NormalInputLabel = go.GetComponent<UILabel>();
        go = goList[9];
        ShoutInputLabel = go.GetComponent<UILabel>();
        go = goList[12];
        QuestionLabel = go.GetComponent<UILabel>();
        go = goList[13];
        AnswerLabel = go.GetComponent<UILabel>();
        go = goList[14];
        ChatMissionPanel = this.CheckAndAddComp<ChatMissionTipUILogic>(go);
        go = goList[15];
        // The object carries three TweenPosition components; TweenUp and TweenReset both take the
        // first one, so SetChatHeight and ResetChatHeight drive the same tween and whichever is
        // called last wins.
        TweenPosition[] tweens = go.GetComponents<TweenPosition>();
        TweenUp = tweens[0];
        TweenReset = tweens[0];
        TweenShowUI = tweens[1];
        TweenCloseUI = tweens[2];
        // An animated close finishes only when this tween ends: CloseChatUI clears isUIOpen then,
        // so Update keeps refreshing the panel while it slides out.
        TweenCloseUI.AddOnFinished(CloseChatUI);

        GameObject needItemCtrlObj = goList[22];
        m_ShoutNeedItemCtrl = this.CheckAndAddComp<UIItemCtrl>(needItemCtrlObj);

        go = goList[23];
        chatLockState = go.GetComponent<UISprite>();
        go = goList[24];
        chatLockTween = go.GetComponent<TweenPosition>();

        //喊话
        go = goList[26];
        m_BtnGrid = go.GetComponent<UIGrid>();

        ShoutPanel = goList[32];
        m_tips_fangZhaPian = goList[33];

        SpeechPanel = goList[34];
        StartSpeech = goList[35];
        EndSpeech = goList[36];
        CancleSpeech = goList[37];
        WaitReadSpeech = goList[38];

        // Each button index is tied to one handler; the channel buttons pass their own GameObject
        // so ExeChannelBtnClick can branch on its name.
        List<UIButton> btnList = list.m_lstUIButton;
        btnList[0].onClick.Add(new EventDelegate(OnCloseChatUIBtnOnClick));
        btnList[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(() => { OnChannelBtnClick(WorldBtn); })));

        btnList[2].onClick.Add(new EventDelegate(new EventDelegate.Callback(() => { OnChannelBtnClick(ShoutBtn); })));

        btnList[3].onClick.Add(new EventDelegate(new EventDelegate.Callback(() => { OnChannelBtnClick(GuildBtn); })));
        btnList[4].onClick.Add(new EventDelegate(new EventDelegate.Callback(() => { OnChannelBtnClick(CurrentBtn); })));
        btnList[5].onClick.Add(new EventDelegate(new EventDelegate.Callback(() => { OnChannelBtnClick(TeamBtn); })));
        btnList[6].onClick.Add(new EventDelegate(new EventDelegate.Callback(() => { OnChannelBtnClick(FormTeamBtn); })));
        btnList[7].onClick.Add(new EventDelegate(new EventDelegate.Callback(() => { OnChannelBtnClick(PersonBtn); })));
        btnList[8].onClick.Add(new EventDelegate(new EventDelegate.Callback(() => { OnChannelBtnClick(SystemBtn); })));
        btnList[9].onClick.Add(new EventDelegate(new EventDelegate.Callback(() => { OnChannelBtnClick(KuaFuBtn); })));
        btnList[21].onClick.Add(new EventDelegate(new EventDelegate.Callback(() => { OnChannelBtnClick(ShenYuBtn); })));
        btnList[22].onClick.Add(new EventDelegate(new EventDelegate.Callback(() => { OnChannelBtnClick(ShenYuCamp); })));

        btnList[10].onClick.Add(new EventDelegate(OnUnReadMsgBtnClick));
        btnList[11].onClick.Add(new EventDelegate(OnEnterGuildBtnCllick));
        btnList[12].onClick.Add(new EventDelegate(OnJoinTeamBtnCllick));
        btnList[13].onClick.Add(new EventDelegate(OnUnReadMsgBtnClick));
        btnList[14].onClick.Add(new EventDelegate(OpenEmtionClickByNormal));
        btnList[15].onClick.Add(new EventDelegate(OnSendMsgBtnClick));

        // Both inputs share one change handler, which reads InputWindow, so only edits to the
        // currently bound input are tracked.
        NormalInput.onChange.Add(new EventDelegate(OnInputFieldChange));
        ShoutInput.onChange.Add(new EventDelegate(OnInputFieldChange));

        ///语音相关
        GameObject obj = goList[39];
        // Voice button: pressing starts recording, releasing sends, and the drag events let an
        // upward drag switch to cancel before release.
        UIEventTrigger trigger = obj.GetComponent<UIEventTrigger>();
        trigger.onPress.Add(new EventDelegate(AudioTouchBtnOnPress));
        trigger.onRelease.Add(new EventDelegate(AudioBtnRelease));
        trigger.onDragStart.Add(new EventDelegate(OnDragStart));
        trigger.onDragEnd.Add(new EventDelegate(OnDragEnd));
        trigger.onDrag.Add(new EventDelegate(OnDrag));

        //按钮
        GameObject lockObj = goList[40];
        ProUIButton lockProUiButton = lockObj.GetComponent<ProUIButton>();
        lockProUiButton.onClick.Add(new EventDelegate(OnLockChatBtnClick));

        ///按钮
        btnList[16].onClick.Add(new EventDelegate(PositionBtnOnClick));

        ///喊话相关
        btnList[17].onClick.Add(new EventDelegate(ShoutBtnOnClick));
        btnList[18].onClick.Add(new EventDelegate(ShoutBtnOnClose));
        btnList[19].onClick.Add(new EventDelegate(OpenEmtionClickByShout));
        btnList[20].onClick.Add(new EventDelegate(OnSendShoutMsg));

        m_ShoutBtnObj = btnList[17].gameObject;

        // Gives the emotion panel this window so that a picked emotion can reach the bound input.
        EmotionPanel.Init(this);

        // Called here so that events are registered and the World tab is selected by the end of
        // Awake.
        OnEnable();
        Start();

        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Unregisters every event through OnDisable so that neither event manager keeps callbacks into
    /// a destroyed window.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();

        isUIOpen = false;
    }

    /// <summary>
    /// Resets recording and channel state, creates both link lists, binds the normal input, label
    /// and list, then selects World. The channel is set to INVALID first because Awake left it at
    /// WORLD, and ChangeChannel would otherwise ignore the World click.
    /// </summary>
    void Start()
    {
        OnUIAdapt();

        SetSpeechState(SpeechState.Invalid);
        IsDragSoundBtn = false;
        CurrentChannel = EChannalType.INVALID;
        LastChannel = EChannalType.INVALID;

        // The normal and shout inputs keep separate link lists, so opening the shout input does
        // not disturb links typed into the normal one.
        NormalUrlDataList = new List<UrlData>();
        ShoutUrlDataList = new List<UrlData>();
        mUrlDataList = NormalUrlDataList;

        // The drag callbacks gate UpdateScrollView and record the clip offset at drag start.
        ScrollView.onDragStarted = OnScrollViewDragStart;
        ScrollView.onDragFinished = OnScrollViewDragFinished;

        InputWindow = NormalInput;
        InputLabel = NormalInputLabel;

        // The lock backgrounds switch only when the lock slider tween finishes.
        chatLockTween.SetOnFinished(UpdateLockChatState);

        // Fills the no-speaking note from the client dictionary; SetCanInput shows this note in
        // place of the input row.
        if (NospeakingNote != null)
        {
            UILabel label = NospeakingNote.GetComponent<UILabel>();
            if (label != null)
            {
                label.text = StrDictionary.GetClientDictionaryString(2213);
            }
        }

        ///初始打开世界聊天
        ExeChannelBtnClick(WorldBtn);

        // Shows or hides the cross-server and ShenYu tabs according to the chat manager, then lays
        // the grid out again.
        ResetShenYuBtn();
        ResetTheShenYuBtn();
    }

    /// <summary>
    /// Every registration here has a matching removal in OnDisable, and adding one without the
    /// other leaves a callback into this window. Event_UpdateChatRedPoint gets two handlers, so a
    /// channel change refreshes both the red dots and the shout item count.
    /// </summary>
    public override void OnEnable()
    {
        // Only schedules the deferred shout item refresh; the count is rebuilt later from Update.
        UpdateShoutItemNum();
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowRedPointOnBlood, UpdateShoutItemNum);

        CEventManager.Instance.RegisterEvent<long, string>(EEventType.Event_ChatShowEquip, OnEquipTipsDisplay);
        CEventManager.Instance.RegisterEvent<int, string>(EEventType.Event_ChatShowItem, OnItemTipsDisplay);

        CEventManager.Instance.RegisterEvent(EEventType.Event_ChatSetSpeechState, SetSpeechStateInvalid);

        CEventManager.Instance.RegisterEvent(EEventType.Event_ChatJoinGuild, OnJoinGuild);
        CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshGuildDinnerQuestion, OnRefreshGuildDinnerQuestion);
        CEventManager.Instance.RegisterEvent<string>(EEventType.Event_AnswerGuildDinnerQuestion, AnswerGuildDinnerQuestion);

        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateChatTeam, OnTeamChange);

        CEventManager.Instance.RegisterEvent<EChannalType>(EEventType.Event_OpenChat, OnOpenChatWindow);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OpenChatMissionPanel, OpenMissionPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnUIAdapt, OnUIAdapt);

        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateChatRedPoint, ResetRedPoint);

        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateChatRedPoint, UpdateShoutItemNum);

        CEventManager.Instance.RegisterEvent(EEventType.Event_CleanChat, OnCleanChat);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainPlayerLevel, UpdateLevelLabel);

        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ChatWindowControl, HideShoutPanel);

        // Height requests on this event arrive in screen pixels, so SetChatHeight runs with its
        // default pixel conversion.
        GfxEventManager.RegisterEvent<float, bool>(GfxEventType.GfxEventType_SetChatHeight, SetChatHeight);

        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseChatWindow, OnCloseChatUIOnClick);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseChatPanel_Shot, ShoutBtnOnClose);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowRedPointOnBlood, UpdateShoutItemNum);

        CEventManager.Instance.UnRegisterEvent<long, string>(EEventType.Event_ChatShowEquip, OnEquipTipsDisplay);
        CEventManager.Instance.UnRegisterEvent<int, string>(EEventType.Event_ChatShowItem, OnItemTipsDisplay);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChatSetSpeechState, SetSpeechStateInvalid);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChatJoinGuild, OnJoinGuild);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshGuildDinnerQuestion, OnRefreshGuildDinnerQuestion);
        CEventManager.Instance.UnRegisterEvent<string>(EEventType.Event_AnswerGuildDinnerQuestion, AnswerGuildDinnerQuestion);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateChatTeam, OnTeamChange);

        CEventManager.Instance.UnRegisterEvent<EChannalType>(EEventType.Event_OpenChat, OnOpenChatWindow);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OpenChatMissionPanel, OpenMissionPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnUIAdapt, OnUIAdapt);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateChatRedPoint, ResetRedPoint);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateChatRedPoint, UpdateShoutItemNum);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CleanChat, OnCleanChat);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainPlayerLevel, UpdateLevelLabel);

        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ChatWindowControl, HideShoutPanel);

        GfxEventManager.UnRegisterEvent<float, bool>(GfxEventType.GfxEventType_SetChatHeight, SetChatHeight);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseChatWindow, OnCloseChatUIOnClick);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseChatPanel_Shot, ShoutBtnOnClose);
    }

    /// <summary>
    /// Does nothing during loading screens. Message refresh, unread count, label alignment and the
    /// guild question countdown run only while the panel is open; in shout mode the label still
    /// needs aligning with the panel closed. Voice playback and speech timing run either way.
    /// </summary>
    public override void Update()
    {
        if (LoadingWindow.IsLoading == true)
            return;

        if (isUIOpen)
        {
            UpdateScrollView();

            UpdateChatMessage();

            UpdateUnreadMsg();

            ChangeInputLabelPos();

            UpdateGuildDinnerQuestion();
        }
        else if (isShout)
        {
            ChangeInputLabelPos();
        }

        UpdateAutoPlaySound();
        UpdateSpeechState();

        // 更新一下是否出现你的喊话卷足够
        if (nextUpdateTime > 0f && Time.time > nextUpdateTime)
        {
            // nextUpdateTime is positive only while a refresh is pending; once that time has
            // passed the item count is rebuilt and the pending mark cleared.
            RealUpdateShoutItemNum();
        }
    }

    #region 频道按钮相关

    /// <summary>
    /// Plays the tab click sound; code that selects a tab without sound calls ExeChannelBtnClick
    /// directly.
    /// </summary>
    public void OnChannelBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        ExeChannelBtnClick(go);
    }

    /// <summary>
    /// Applies a channel tab: re-enables input, hides the guild, team and dinner panels, restores
    /// the scroll view, then branches on the button's name. Names must match the hierarchy, and the
    /// camp tab's object is named ShenYuCampBtn; a name matching no branch leaves the channel
    /// unchanged while the rest of the method still runs.
    /// </summary>
    public void ExeChannelBtnClick(GameObject go)
    {
        if (go == null)
            return;

        SetCanInput(true);

        if (NoGuildPanel.activeSelf) NoGuildPanel.SetActive(false);
        if (GuildDinnerQuestion.activeSelf) GuildDinnerQuestion.SetActive(false);
        if (GuildDinnerAnswer.activeSelf) GuildDinnerAnswer.SetActive(false);

        if (NoTeamPanel.activeSelf) NoTeamPanel.SetActive(false);

        // Has to come before the guild and team branches, which shrink the clip region relative to
        // the restored base.
        ResetScrollView();

        isShowAudioBtn = true;

        if (!m_tips_fangZhaPian.activeSelf)
        {
            m_tips_fangZhaPian.SetActive(true);
        }

        if (go.name == "WorldBtn")
        {
            ChangeChannel(EChannalType.WORLD);
        }
        else if (go.name == "GuildBtn")
        {
            // Inside a guild the dinner question banner takes space at the top; outside one the
            // no-guild panel does. The channel switches to GUILD either way.
            if (GameManager.gameManager.PlayerDataPool.GuildId > 0)
            {
                SetGuildDinnerQuestionLabel();
            }
            else
            {
                if (!NoGuildPanel.activeSelf) NoGuildPanel.SetActive(true);
                OnNoPanelActive();
            }
            ChangeChannel(EChannalType.GUILD);
        }
        else if (go.name == "CurrentBtn")
        {
            ChangeChannel(EChannalType.CURRENT);
        }
        else if (go.name == "TeamBtn")
        {
            // A negative TeamId means no team, which shows the no-team panel and shrinks the list
            // to make room for it.
            NoTeamPanel.SetActive(GameManager.gameManager.TeamManager.TeamId < 0);

            if (GameManager.gameManager.TeamManager.TeamId < 0)
            {
                OnNoPanelActive();
            }

            ChangeChannel(EChannalType.TEAM);
        }
        else if (go.name == "FormTeamBtn")
        {
            // The team-finding, private and system tabs take no input here: the note replaces the
            // input row, and the voice button and the warning tip are hidden.
            ChangeChannel(EChannalType.FORMTEAM);
            SetCanInput(false);
            isShowAudioBtn = false;
            if (m_tips_fangZhaPian.activeSelf)
            {
                m_tips_fangZhaPian.SetActive(false);
            }
        }
        else if (go.name == "PersonBtn")
        {
            ChangeChannel(EChannalType.PERSON);
            SetCanInput(false);
            isShowAudioBtn = false;
            if (m_tips_fangZhaPian.activeSelf)
            {
                m_tips_fangZhaPian.SetActive(false);
            }
        }
        else if (go.name == "SystemBtn")
        {
            ChangeChannel(EChannalType.SYSTEM);
            SetCanInput(false);
            isShowAudioBtn = false;
            if (m_tips_fangZhaPian.activeSelf)
            {
                m_tips_fangZhaPian.SetActive(false);
            }
        }
        else if (go.name == "KuaFuBtn")
        {
            // The cross-server, ShenYu and camp tabs keep text input but drop the voice button.
            ChangeChannel(EChannalType.OTHER_WORLD);

            isShowAudioBtn = false;
        }
        else if (go.name == "ShenYuBtn")
        {
            ChangeChannel(EChannalType.SHENYU);

            isShowAudioBtn = false;
        }
        else if (go.name == "ShenYuCampBtn")
        {
            ChangeChannel(EChannalType.CAMP);

            isShowAudioBtn = false;
        }

        // The voice button needs both this tab's permission and EnvUtils.ShowVoiceBtn.
        AudioBtn.gameObject.SetActive(isShowAudioBtn && EnvUtils.ShowVoiceBtn());

        ResetBtnColor(go);

        // 根据是否显示语音按钮，调整输入聊天文本的长度和位置
        if (isShowAudioBtn)
        {
            // With the voice button the input is 60 units narrower and moved right; the clip width
            // 214 and label x -88 pair with the 204 threshold and 88 offset in
            // ChangeInputLabelPos.
            NormalInput.gameObject.GetComponent<UISprite>().width = 274;
            NormalInput.gameObject.transform.localPosition = new Vector3(185, 1, 0);
            NormalInputPanel.baseClipRegion = new Vector4(0, 0, 214, 48);
            NormalInputPanel.gameObject.transform.localPosition = new Vector3(108, 0, 0);
            NormalInputLabel.transform.localPosition = new Vector3(-88, 0, 0);
        }
        else
        {
            // Without the voice button the wider layout applies; 274 and -118 pair with the
            // OTHER_WORLD values 266 and 118 in ChangeInputLabelPos.
            NormalInput.gameObject.GetComponent<UISprite>().width = 334;
            NormalInput.gameObject.transform.localPosition = new Vector3(124, 1, 0);
            NormalInputPanel.baseClipRegion = new Vector4(0, 0, 274, 48);
            NormalInputPanel.gameObject.transform.localPosition = new Vector3(138, 0, 0);
            NormalInputLabel.transform.localPosition = new Vector3(-118, 0, 0);
        }

        // The send-position button exists only for current, team and guild. When it appears, the
        // shout button moves to x 90 beside it at x 30; when it hides, the shout button centres at
        // x 62. Positions are only touched when that visibility actually changes.
        if (CurrentChannel == EChannalType.CURRENT || CurrentChannel == EChannalType.TEAM || CurrentChannel == EChannalType.GUILD)
        {
            if (!GoToPositionBtn.activeSelf)
            {
                GoToPositionBtn.SetActive(true);
                GoToBtn.transform.localPosition = m_PosBtnVe3;
                m_ShoutBtnObj.transform.localPosition = m_ShoutBtnVe3;
            }
        }
        else
        {
            if (GoToPositionBtn.activeSelf)
            {
                GoToPositionBtn.SetActive(false);
                m_ShoutBtnObj.transform.localPosition = m_CenterBtnVe3;
            }
        }

        // Runs ResetRedPoint so the selected channel's dot clears, and schedules a shout item
        // refresh.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateChatRedPoint);
    }

    #endregion

    #region 聊天界面开关相关

    /// <summary>
    /// Guarded by isUIOpen so a second show does not restart the slide-in. Unlike closing, it sets
    /// the flag at once, and it rebuilds the current channel's list from step 0.
    /// </summary>
    public void OnShowChatUIBtnOnClick()
    {
        if (isUIOpen)
            return;

        TweenShowUI.ResetToBeginning();
        TweenShowUI.PlayForward();

        isUIOpen = true;

        SetSpeechState(SpeechState.Invalid);

        // Reward effects are hidden while the panel is open and shown again when it closes.
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowSectionRewardEffect, false);

        ResetChatMessage();
    }

    /// <summary>
    /// Animated close: the click sound plays even when already closed, and isUIOpen stays true
    /// until TweenCloseUI finishes and CloseChatUI runs.
    /// </summary>
    public void OnCloseChatUIBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        if (!isUIOpen)
            return;

        TweenCloseUI.ResetToBeginning();
        TweenCloseUI.PlayForward();

        SetSpeechState(SpeechState.Invalid);
    }

    /// <summary>
    /// Immediate close for the close-window event: snaps to the close tween's end position and
    /// clears the flag without animating.
    /// </summary>
    public void OnCloseChatUIOnClick()
    {
        if (!isUIOpen)
            return;

        this.transform.localPosition = this.TweenCloseUI.to;
        isUIOpen = false;

        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowSectionRewardEffect, true);

        SetSpeechState(SpeechState.Invalid);
    }

    #endregion

    #region 锁定聊天和数据相关

    /// <summary>
    /// Toggles the lock; UpdateScrollView also calls it to lock or unlock from a drag, so that path
    /// plays the sound too.
    /// </summary>
    public void OnLockChatBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        SetLockChat(!isLockChat);
    }

    /// <summary>
    /// Both unread buttons only unlock, letting UpdateChatMessage merge the waiting messages.
    /// </summary>
    public void OnUnReadMsgBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        SetLockChat(false);
    }

    #endregion

    #region 入盟和组队按钮

    /// <summary>
    /// Blocked in cross-server scenes; then checks bit 35 of the player's FunctionOpen bytes and
    /// shows that function's locked tip if it is off. A GuildId of -1 opens UI 98; any other id
    /// requests that guild's data.
    /// </summary>
    public void OnEnterGuildBtnCllick()
    {
        if (Utils.IsInOtherWorld()) return;
     
		///检查功能是否开启
        byte[] bytes = GameManager.gameManager.PlayerDataPool.FunctionOpen;
        int FunctionID = 35; //加入帮派
        bool bOpen = BitOperator.GetBitFlag(bytes, FunctionID);
        if (false == bOpen)
        {
            ///未开启
            Tab_FunctionBase table = DataInstance<Tab_FunctionBase>.Instance.GetDataById(FunctionID);
            if (table == null)
            {
                return;
            }

            MessageTipManager.ShowTips(table.LockedTipsID);
            return;
        }


        if (GameManager.gameManager.PlayerDataPool.GuildId == -1)
        {
            UIManager.ShowUI(98);
            return;
        }
        GameManager.gameManager.GuildManager.GetCurGuildDataMsg(GameManager.gameManager.PlayerDataPool.GuildId, 0);
    }

    public void OnJoinTeamBtnCllick()
    {
        UIManager.ShowUI(125, TeamRootUILogic.ShowPlatformUI);
    }

    #endregion

    #region 聊天窗口的方法

    //设置按钮的高亮
    private void ResetBtnColor(GameObject go)
    {
        // Clears the highlight on all ten channel tabs before lighting the clicked one; the shout
        // button is not part of this set.
        SetHighLight(WorldBtn, false);
        SetHighLight(GuildBtn, false);
        SetHighLight(CurrentBtn, false);
        SetHighLight(TeamBtn, false);
        SetHighLight(FormTeamBtn, false);
        SetHighLight(SystemBtn, false);
        SetHighLight(PersonBtn, false);
        SetHighLight(KuaFuBtn, false);
        SetHighLight(ShenYuBtn, false);
        SetHighLight(ShenYuCamp, false);

        SetHighLight(go, true);
    }
    //设置按钮高亮Active及非高亮Active
    private void SetHighLight(GameObject go, bool active)
    {
        // Each tab is expected to have children named highLight and normal, and exactly one of the
        // two is shown.
        go.transform.Find("highLight").gameObject.SetActive(active);
        go.transform.Find("normal").gameObject.SetActive(!active);
    }

    #endregion

    /// <summary>
    /// Acts only on a real change: records the previous channel, points the voice channel at the
    /// new one, shows the matching list view, reloads it from step 0 and then unlocks so new
    /// messages flow in.
    /// </summary>
    public void ChangeChannel(EChannalType channel)
    {
        if (CurrentChannel != channel)
        {
            LastChannel = CurrentChannel;
            CurrentChannel = channel;
            SoundChannal = channel;

            // Both views are hidden before one is shown, because the same view may be picked
            // again.
            if (NormalListView.gameObject.activeSelf)
                NormalListView.gameObject.SetActive(false);
            if (SystemListView.gameObject.activeSelf)
                SystemListView.gameObject.SetActive(false);

            if (channel == EChannalType.SYSTEM || channel == EChannalType.PERSON)
            {
                ListView = SystemListView;
            }
            else
            {
                ListView = NormalListView;
            }

            if (!ListView.gameObject.activeSelf)
                ListView.gameObject.SetActive(true);

            ResetChatMessage();

            SetLockChat(false);
        }
    }

    /// <summary>
    /// Each frame while open: returns while locked with a bottom-anchored list, when the channel
    /// has no cached messages, or when UpdateChatCache reports false; otherwise the whole list is
    /// rebuilt. A top-anchored list keeps updating even while locked.
    /// </summary>
    public void UpdateChatMessage()
    {
        if (isLockChat && ScrollView.contentPivot == UIWidget.Pivot.Bottom)
            return;

        if (ChatManager.GetCacheChatInfoCount(CurrentChannel) <= 0) return;

        if (!ChatManager.UpdateChatCache(CurrentChannel)) return;

        ResetChatMessage();
    }

    /// <summary>
    /// The cache count is the number of messages not yet merged into the shown history;
    /// SetTotalUnreadCount decides whether it is shown.
    /// </summary>
    public void UpdateUnreadMsg()
    {
        int count = ChatManager.GetCacheChatInfoCount(CurrentChannel);

        //设置未读数目
        SetTotalUnreadCount(count);
    }

    /// <summary>
    /// Runs only mid-drag. It loads the next page of history once the content is pulled past its
    /// end, then compares the spring-back offset and drag direction to toggle the lock. Each call
    /// toggles at most once and returns after doing so.
    /// </summary>
    public void UpdateScrollView()
    {
        if (!m_IsDragScrollView) return;

        //加载更多数据
        if (IsDragToBottom())
        {
            AddChatMessage();
        }

        //处理固定偏移事件
        Vector3 constraint = ScrollView.panel.CalculateConstrainOffset(ScrollView.bounds.min, ScrollView.bounds.max);

        //当前需要解锁聊天信息时
        if (CanUnLockChatMessage(constraint))
        {
            // When CanUnLockChatMessage holds and the list is unlocked, this toggle locks it; the
            // branch below unlocks a locked list when CanLockChatMessage holds.
            if (isLockChat == false)
            {
                OnLockChatBtnClick();
                return;
            }
        }
        else if (CanLockChatMessage(constraint))
        {
            if (isLockChat == true)
            {
                this.OnLockChatBtnClick();
                return;
            }
        }
    }

    /// <summary>
    /// For a list inserting at BACK: true when the constraint y is zero or positive and the clip
    /// offset has grown since drag start. For any other insert position, or no list, the signs
    /// reverse: a negative constraint with the offset shrunk.
    /// </summary>
    private bool CanUnLockChatMessage(Vector3 constraint)
    {
        bool isUnlock = false;

        if (ListView != null && ListView.Insert == ChatListView.InsertPosition.BACK)
        {
            if (constraint.y >= 0 && m_ScrollViewOffset < ScrollView.panel.clipOffset.y)
            {
                isUnlock = true;
            }
        }
        else
        {
            if (constraint.y < 0 && m_ScrollViewOffset > ScrollView.panel.clipOffset.y)
            {
                isUnlock = true;
            }
        }

        return isUnlock;
    }

    /// <summary>
    /// Mirror of CanUnLockChatMessage: for BACK, a negative constraint with the offset shrunk since
    /// drag start; otherwise a positive constraint with it grown. A zero constraint never satisfies
    /// this one.
    /// </summary>
    private bool CanLockChatMessage(Vector3 constraint)
    {
        bool isLock = false;

        if (ListView != null && ListView.Insert == ChatListView.InsertPosition.BACK)
        {
            if (constraint.y < 0 && m_ScrollViewOffset > ScrollView.panel.clipOffset.y)
            {
                isLock = true;
            }
        }
        else
        {
            if (constraint.y > 0 && m_ScrollViewOffset < ScrollView.panel.clipOffset.y)
            {
                isLock = true;
            }
        }

        return isLock;
    }

    /// <summary>
    /// True only when the panel needs a positive y spring-back and the channel holds more than
    /// (ChatStep+1)*20 messages. With 45 messages, step 0 gives 45 &gt; 20 and another page loads;
    /// step 2 gives 45 &lt;= 60 and loading stops.
    /// </summary>
    private bool IsDragToBottom()
    {
        bool isBottom = true;

        Bounds b = ScrollView.bounds;
        Vector3 constraint = ScrollView.panel.CalculateConstrainOffset(b.min, b.max);

        if (constraint.y <= 0)
        {
            isBottom = false;
        }

        if (ChatManager.GetChatInfoCount(CurrentChannel) <= (ChatStep + 1) * 20)
        {
            isBottom = false;
        }

        return isBottom;
    }

    /// <summary>
    /// Full rebuild: resets the step to 0, sizes the view for the channel's maximum count, adds the
    /// first step and re-anchors. With no messages the view is left empty and the anchor untouched.
    /// </summary>
    private void ResetChatMessage()
    {
        ChatStep = 0;

        //取得当前列表的数据
        List<ChatInfo> chatList = ChatManager.GetChatInfoListByStep(CurrentChannel, ChatStep);

        //设置实际数量，刷新滚动视图
        int maxCount = ChatManager.GetChatInfoMaxCount(CurrentChannel);

        int lineSpacing = 20;
        if (ListView == SystemListView)
        {
            lineSpacing = 30;
        }
        ListView.ResetView(maxCount, lineSpacing);

        if (chatList == null || chatList.Count <= 0)
        {
            return;
        }

        ListView.AddList(chatList, null, true);

        ResetPosition();
    }

    /// <summary>
    /// Loads the next step of older history; on an empty result the step is rolled back so the next
    /// drag asks for the same step again. Returns ListView.AddStepList's value, or 0 when nothing
    /// was loaded.
    /// </summary>
    private float AddChatMessage()
    {
        ChatStep++;

        List<ChatInfo> chatList = ChatManager.GetChatInfoListByStep(CurrentChannel, ChatStep);

        if (chatList == null || chatList.Count <= 0)
        {
            ChatStep--;

            return 0;
        }

        // For an InsertPosition valued 0 or 1, Abs(value - 1) gives the other value, so older
        // pages go to the opposite end from where new messages are inserted.
        return ListView.AddStepList(chatList, (ChatListView.InsertPosition)Mathf.Abs((int)(ListView.Insert) - 1));
    }

    /// <summary>
    /// Checks the player, channel permission, non-empty input and current-channel use in
    /// cross-server, then normalises, sends and echoes the text. ChackMsgLength converts emotion
    /// names and moves links first; ResetUrlStartPositon then re-bases the links on the stripped
    /// text that is actually sent.
    /// </summary>
    public void OnSendMsgBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        if (objMainPlayer == null)
        {
            return;
        }

        if (!ChatManager.CanSendChatMessage(CurrentChannel))
        {
            return;
        }

        if (InputWindow == null || string.IsNullOrEmpty(InputWindow.value))
        {
            return;
        }

        // Current-area chat is refused while in a cross-server scene.
        if (CurrentChannel == EChannalType.CURRENT && Utils.IsInOtherWorld())
        {
            return;
        }

        string inputStr = InputWindow.value;
        string newStr = inputStr;
        // On rejection newStr is thrown away, so the input keeps its text and can be edited and
        // sent again.
        if (!ChackMsgLength(inputStr, ref newStr))
        {
            MessageTipManager.ShowTips(2220);
            return;
        }

        // NGUI colour and markup codes are stripped so the message carries plain text, and the
        // links are re-based to match.
        string str = NGUIText.StripSymbols(newStr);
        ResetUrlStartPositon(str, newStr);

        // In the guild channel every sent line is also tried as an answer to the dinner question.
        if (CurrentChannel == EChannalType.GUILD)
        {
            AnswerGuildDinnerQuestion(str);
        }
        CG_ChatSendMsg pMsg = new CG_ChatSendMsg();
        pMsg.Message = str;
        pMsg.MsgType = (int)CurrentChannel;
        // The links travel with the message, their StartPos values pointing into the sent string.
        pMsg.UrlData.AddRange(mUrlDataList);

        NetworkSystem.Instance.SendMessage(pMsg);

        //聊天信息本地发送到自己的先显示
        ChatInfo chat = ChatTool.AllocChat();
        // The local copy uses the input with emotion names rather than indices, stripped of
        // markup, plus the player's server id, role name, VIP level, MenPai and level.
        chat.Init(CurrentChannel, NGUIText.StripSymbols(inputStr), pMsg.UrlData, objMainPlayer.ServerID, objMainPlayer.BaseAttr.RoleName, GameManager.gameManager.PlayerDataPool.VipLvl, objMainPlayer.MenPai, objMainPlayer.BaseAttr.Level);
        //添加到Cache中，后续缓存中的聊天都会显示在聊天窗口上
        ChatManager.AddSendHistoryMessage(chat);

        // The links are cleared together with the input so the emptied text has no stale entries.
        mUrlDataList.Clear();
        InputWindow.value = string.Empty;


        // Reports an EventChat event through SdkEvent after each send.
        var jsonData = ChanConnector.GetJsonData();

        jsonData["event_type"] = "EventChat";

        SdkEvent.Dot(jsonData);
    }

    /// <summary>
    /// Sends the player's scene and coordinates as a position link. It is refused while flying
    /// where landing is not possible, in the prison scene, during the VIP-dependent cooldown, when
    /// the scene class row is missing, and in battleground-type or listed PVP scenes.
    /// </summary>
    public void PositionBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (!ChatManager.CanSendChatMessage(CurrentChannel))
        {
            return;
        }

        Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
        if (player == null)
        {
            return;
        }
        if (player.IsFlying && !player.IsCanLand)
        {//非安宁的飞行不让发送坐标
            MessageTipManager.ShowTips(2003265);
            return;
        }

        if (Utils.IsPrisonScene())
        {
            MessageTipManager.ShowTips(2003265);
            return;
        }

        //检测
        int coolDownID = 70000;

        // The cooldown id is picked from the VIP row's list by the player's VIP level; the time
        // left is in milliseconds, so 2500 shows as 2 seconds while 999 becomes 0 and lets the
        // send through.
        Tab_VIPLimit vipData = DataInstance<Tab_VIPLimit>.Instance.GetDataById((int)VIPViewType.ChatMapPostion);
        if (vipData != null)
        {
            //冷却类型
            coolDownID = vipData.VIPList[GameManager.gameManager.PlayerDataPool.VipLvl];

            //时间(毫秒)
            int leftSeconds = GameManager.gameManager.PlayerDataPool.CoolDownData.GetCdTimeLeft(coolDownID) / 1000;

            if (leftSeconds > 0)
            {
                MessageTipManager.ShowTips(2003266, new object[] { leftSeconds });
                return;
            }
        }

        Tab_SceneClass sceneClassData =
                 DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CurSceneClassId);
        if (sceneClassData == null)
        {
            return;
        }

        if (sceneClassData.Type == (int)SceneClassType.BattleGround ||
            sceneClassData.SceneID == (int)SceneIDType.BloodyBattle ||
            sceneClassData.SceneID == (int)SceneIDType.TB1PVP ||
            sceneClassData.SceneID == (int)SceneIDType.TB2PVP ||
            sceneClassData.SceneID == (int)SceneIDType.GhostFace)
        {//不允许在这些场景发送坐标
            MessageTipManager.ShowTips(2003267);
            return;
        }

        // The scene name carries the 1-based instance number as text: scene name X with instance 0
        // becomes X1.
        string chatStr = StrDictionary.GetClientDictionaryString(1123,
                                        sceneClassData.Name +
                                        (GameManager.gameManager.PlayerDataPool.CurSceneInstId + 1));

        // The live link list is used as scratch here, so links already attached to the typed input
        // are dropped.
        mUrlDataList.Clear();
        UrlData data = new UrlData();
        data.ShowStr = StrDictionary.GetClientDictionaryString(1124,
                                        sceneClassData.Name +
                                        (GameManager.gameManager.PlayerDataPool.CurSceneInstId + 1));
        // StartPos is fixed at 4 rather than derived from chatStr.
        data.StartPos = 4;
        data.UrlType = (int)EChatUrlType.POSITION;
        // Params are added in the order scene class id, instance id, x, z.
        data.Params.Add(GameManager.gameManager.PlayerDataPool.CurSceneClassId.ToString());
        data.Params.Add(GameManager.gameManager.PlayerDataPool.CurSceneInstId.ToString());
        data.Params.Add(player.ObjTransform.position.x.ToString());
        data.Params.Add(player.ObjTransform.position.z.ToString());
        mUrlDataList.Add(data);

        CG_ChatSendMsg pMsg = new CG_ChatSendMsg();
        pMsg.Message = chatStr;
        pMsg.MsgType = (int)CurrentChannel;
        pMsg.UrlData.AddRange(mUrlDataList);
        NetworkSystem.Instance.SendMessage(pMsg);
        mUrlDataList.Clear();
    }

    /// <summary>
    /// Ignored when the emotion panel is already showing. Raises the chat window by the panel's
    /// visible height, already in UI units hence false, and slides the panel up from that depth to
    /// 0 at the same time.
    /// </summary>
    public void OpenEmtionClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (EmotionPanel == null) return;
        if (EmotionPanel.gameObject.activeSelf) return;
        EmotionPanel.SetRootObjActive(true);

        // Background height plus its local y: a 200-high background at y 20 raises the window to
        // 220 and starts the panel at -220.
        float height = EmotionPanel.EmotionBg.height + EmotionPanel.EmotionBg.transform.localPosition.y;

        SetChatHeight(height, false);

        Vector3 fromPos = EmotionPanelTween.transform.localPosition;
        fromPos.y = -height;
        EmotionPanelTween.from = fromPos;
        EmotionPanelTween.to = Vector3.zero;
        EmotionPanelTween.ResetToBeginning();
        EmotionPanelTween.PlayForward();
    }

    public void OpenEmtionClickByShout()
    {
        OpenEmtionClick();
        // The shout input gives the emotion scroll view order 101, the normal input -1.
        EmotionPanel.SetScrollViewOrder(101);
    }

    public void OpenEmtionClickByNormal()
    {
        OpenEmtionClick();
        EmotionPanel.SetScrollViewOrder(-1);
    }

    /// <summary>
    /// Keeps link positions in line with free typing by diffing the new text against mInputStr. An
    /// exact repeat returns, text that still contains the old text shifts all links, empty text
    /// drops all links, and any other edit checks the links one by one.
    /// </summary>
    public void OnInputFieldChange()
    {
        string inStr = InputWindow.value;
        if (InputWindow.value.Contains("\n"))
        {
            // Setting the value calls this again with the stripped text.
            InputWindow.value = InputWindow.value.Replace("\n", "");
            return;
        }
        if (inStr.Equals(mInputStr))
        {
            return;
        }
        else if (inStr.Contains(mInputStr))
        {
            // Text added in front of the old text moves every link by its length.
            int addLen = inStr.IndexOf(mInputStr, StringComparison.Ordinal);
            // Typing "hi" before old text "[X]" gives addLen 2; text appended after it gives 0.
            ChatTool.ResetUrlDataStartPosition(mUrlDataList, 0, 0, addLen);
            mInputStr = inStr;
            return;
        }
        else if (string.IsNullOrEmpty(inStr))
        {
            // An emptied input can hold no link, so the whole list is cleared.
            mInputStr = inStr;
            mUrlDataList.Clear();
            return;
        }

        // Per link: if the text is now shorter than its start, it is dropped. If the text before
        // it is unchanged, its link text must still sit intact at its start or it is dropped. If
        // the text before it changed, the edit is taken to lie in front and the link moves by the
        // length difference.
        for (int i = 0; i < mUrlDataList.Count; ++i)
        {
            UrlData tmpData = mUrlDataList[i];
            if (inStr.Length < tmpData.StartPos)
            {
                mUrlDataList.RemoveAt(i);
                --i;
                continue;
            }

            string tempStr = inStr.Substring(0, tmpData.StartPos);
            if (tempStr.Equals(mInputStr.Substring(0, tmpData.StartPos)))
            {
                if (tmpData.StartPos + tmpData.ShowStr.Length > inStr.Length)
                {
                    mUrlDataList.RemoveAt(i);
                    --i;
                    continue;
                }
                tempStr = inStr.Substring(tmpData.StartPos, tmpData.ShowStr.Length);
                if (!tempStr.Equals(tmpData.ShowStr))
                {
                    mUrlDataList.RemoveAt(i);
                    --i;
                    continue;
                }
            }
            else
            {
                // Example: old "ab[X]" with a link at 2; deleting the a gives "b[X]", the prefixes
                // "b[" and "ab" differ, so StartPos becomes 2 - (5 - 4) = 1.
                tmpData.StartPos -= mInputStr.Length - inStr.Length;
            }
        }
        mInputStr = inStr;
    }

    #region UI组件的事件回调

    private void OnScrollViewDragStart()
    {
        m_IsDragScrollView = true;

        m_ScrollViewOffset = ScrollView.panel.clipOffset.y;
    }

    private void OnScrollViewDragFinished()
    {
        m_IsDragScrollView = false;
    }

    /// <summary>
    /// Shows the notice with the count when there is one, but hides it again whenever chat is
    /// unlocked, so it stays up only while locked; a zero count alone does not hide it.
    /// </summary>
    private void SetTotalUnreadCount(int count)
    {
        if (ChatUnreadNotice == null)
        {
            return;
        }

        if (ChatUnreadLabel == null)
        {
            return;
        }

        if (count > 0)
        {
            if (!ChatUnreadNotice.activeSelf)
            {
                ChatUnreadNotice.SetActive(true);
            }
            ChatUnreadLabel.text = StrDictionary.GetClientDictionaryString(2219, count);
        }

        if (isLockChat == false)
        {
            if (ChatUnreadNotice.activeSelf)
            {
                ChatUnreadNotice.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Finish callback of TweenCloseUI, set in Awake; this is where an animated close actually
    /// marks the panel closed.
    /// </summary>
    public void CloseChatUI()
    {
        isUIOpen = false;
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowSectionRewardEffect, true);
    }

    #endregion

    #region 锁定聊天信息 与 取消锁定相关

    //设置是否锁定聊天
    private void SetLockChat(bool nLock)
    {
        // The lock slider plays in reverse to lock and forward to unlock; the backgrounds switch
        // in UpdateLockChatState when it ends, not here.
        isLockChat = nLock;
        if (isLockChat)
        {
            chatLockTween.PlayReverse();
        }
        else
        {
            chatLockTween.PlayForward();
        }
    }

    private void UpdateLockChatState()
    {
        chatLockBg1.SetActive(isLockChat);
        chatLockBg2.SetActive(!isLockChat);
    }

    #endregion


    #region InputLable的相关操作

    /// <summary>
    /// Right-aligns the input label once its text is at least as wide as the visible field, so the
    /// end being typed stays in view, and left-aligns it otherwise. Example: normal input, label
    /// 210 wide against 204 gives pivot Right at x 88; deleting back to 150 switches to Left at x
    /// -88.
    /// </summary>
    private void ChangeInputLabelPos()
    {
        int width = 204;
        if (CurrentChannel == EChannalType.OTHER_WORLD)
        {
            width = 266;
        }
        // The shout input replaces the channel-based width with its own 342.
        if (InputLabel == ShoutInputLabel)
        {
            width = 342;
        }
        if (InputLabel.width >= width)
        {
            if (!m_IsPosRight)
            {
                m_IsPosRight = true;
                ChangePos(m_IsPosRight);
            }
        }
        else
        {
            if (m_IsPosRight)
            {
                m_IsPosRight = false;
                ChangePos(m_IsPosRight);
            }
        }
    }

    private void ChangePos(bool right)
    {
        // Offsets match the clip layouts set in ExeChannelBtnClick; the label sits at +pos when
        // right-aligned and at -pos when left-aligned.
        int pos = 88;
        if (CurrentChannel == EChannalType.OTHER_WORLD)
        {
            pos = 118;
        }
        if (InputLabel == ShoutInputLabel)
        {
            pos = 156;
        }
        if (right)
        {
            InputLabel.pivot = UIWidget.Pivot.Right;
            InputLabel.transform.localPosition = new Vector3(pos, 0, 0);
        }
        else
        {
            InputLabel.pivot = UIWidget.Pivot.Left;
            InputLabel.transform.localPosition = new Vector3(-pos, 0, 0);
        }
    }
    #endregion

    #region 超链接相关的函数

    /// <summary>
    /// Checks length and converts emotion tokens. Each "[:name]" whose name matches a
    /// Tab_ChatExpression row is replaced in newStr by "[:index]", with links shifted for the size
    /// change, and is counted. Example: "hi[:abc]" with abc at row 3 leaves "hi", so 2 + 2 = 4
    /// passes and newStr becomes "hi[:3]".
    /// </summary>
    private bool ChackMsgLength(string msg, ref string newStr)
    {
        bool result = true;
        int addLen = 0;
        // Holds the index in msg of each "[:"; the last one found sits on top and pairs with the
        // last "]".
        Stack<int> leftPosInfo = new Stack<int>();
        List<Tab_ChatExpression> tabEmojis = DataInstance<Tab_ChatExpression>.Instance.ListData;
        string tmpStr = msg;
        string srcmsg = msg;
        string trgmsg = msg;
        int basepos = 0;
        // Link positions are shifted below; a rejected message keeps its input, so they are put back.
        List<int> oldStartPos = new List<int>();
        for (int k = 0; k < mUrlDataList.Count; ++k)
        {
            oldStartPos.Add(mUrlDataList[k].StartPos);
        }
        // basepos maps indices in the shrinking srcmsg back to msg: "a[:b[:c" pushes 1 and then 4.
        while (srcmsg.Contains("[:"))
        {
            int pos = srcmsg.IndexOf("[:");
            basepos += pos;
            leftPosInfo.Push(basepos);
            srcmsg = srcmsg.Substring(pos + 2);
            basepos += 2;
        }
        // Pairs brackets from right to left, the last "]" with the latest open "[:"; removing text
        // from the right first keeps the earlier indices valid in tmpStr and trgmsg.
        while (trgmsg.Contains("]"))
        {
            if (leftPosInfo.Count == 0)
            {
                break;
            }
            int rightpos = trgmsg.LastIndexOf("]");
            int leftpos = leftPosInfo.Peek();
            // A "]" before the opener, inside it, or straight after it (an empty name) cannot
            // close it, so the opener is dropped and the same "]" is tried against the previous
            // opener.
            if (rightpos < leftpos + EMOTIONLENGTH + 1)
            {
                leftPosInfo.Pop();
            }
            else
            {
                // tempName is the text between "[:" and "]"; tempTrunStr is the whole token
                // including both brackets.
                string tempName = trgmsg.Substring(leftpos + EMOTIONLENGTH, rightpos - leftpos - EMOTIONLENGTH);
                string tempTrunStr = trgmsg.Substring(leftpos, rightpos - leftpos + 1);
                bool emotion = false;
                int index = -1;
                for (int i = 0; i < tabEmojis.Count; ++i)
                {
                    if (tempName.Equals(tabEmojis[i].Name))
                    {
                        emotion = true;
                        index = i;
                        break;
                    }
                }
                if (emotion)
                {
                    tmpStr = tmpStr.Remove(leftpos, rightpos - leftpos + 1);
                    int tempstrpos = -1;
                    // Every identical token in newStr is replaced in this loop, so repeated
                    // emotions are converted in one pass.
                    while (true)
                    {
                        tempstrpos = newStr.IndexOf(tempTrunStr);
                        if ((tempstrpos < 0))
                        {
                            break;
                        }
                        int tempLen = newStr.Length;

                        newStr = newStr.Remove(tempstrpos, tempTrunStr.Length);
                        string temp1 = string.Format("[:{0}]", index.ToString());
                        newStr = newStr.Insert(tempstrpos, temp1);
                        //根据新旧的差值，来更新超链接的位置信息
                        ChatTool.ResetUrlDataStartPosition(mUrlDataList, 0, tempstrpos, newStr.Length - tempLen);
                    }
                    // Cutting trgmsg at this "]" makes the next LastIndexOf find the one before
                    // it.
                    trgmsg = trgmsg.Remove(rightpos);
                    leftPosInfo.Pop();
                    ++addLen;
                }
                else
                {
                    // An unknown name keeps its opener on the stack, so it may pair with an
                    // earlier "]" next, and its text still counts toward the length.
                    trgmsg = trgmsg.Remove(rightpos);
                }
            }
        }
        // Example: 48 plain characters and one emotion give 48 + 2 = 50, which passes; a second
        // emotion would make 52 and fail.
        if ((tmpStr.Length + EMOTIONLENGTH * addLen) > MSGMAXLENGTH)
        {
            result = false;
            for (int k = 0; k < mUrlDataList.Count; ++k)
            {
                mUrlDataList[k].StartPos = oldStartPos[k];
            }
        }
        return result;
    }

    //取得超链接实际的开始位置
    private void ResetUrlStartPositon(string nStr, string nOldStr)
    {
        // Walks the stripped string against the unstripped one; at each mismatch one character is
        // dropped from the unstripped copy, every link starting after that index moves back by
        // one, and the same index is tried again. Example: "[-]ab" against "ab" drops three
        // characters at index 0, so a link at 3 ends at 0.
        for (int i = 0; i < nStr.Length; ++i)
        {
            if (!nStr[i].Equals(nOldStr[i]))
            {
                nOldStr = nOldStr.Remove(i, 1);
                for (int p = 0; p < mUrlDataList.Count; ++p)
                {
                    if (i < mUrlDataList[p].StartPos)
                    {
                        mUrlDataList[p].StartPos--;
                    }
                }
                --i;
            }
        }
    }

    #endregion

    //重新设置锚点
    private void ResetPosition()
    {
        // Content taller than the clip region is anchored to the bottom, shorter content to the
        // top; UpdateChatMessage's lock check depends on this pivot.
        if (ListView.GetHeight() >= ScrollView.panel.baseClipRegion.w)
        {
            ScrollView.contentPivot = UIWidget.Pivot.Bottom;
        }
        else
        {
            ScrollView.contentPivot = UIWidget.Pivot.Top;
        }
        ScrollView.ResetPosition();
    }

    /// <summary>
    /// Switches between the input row and the no-speaking note; either object may be null and is
    /// then skipped.
    /// </summary>
    private void SetCanInput(bool isCanSend)
    {
        if (NospeakingNote != null)
            NospeakingNote.SetActive(!isCanSend);

        if (InputContainer != null)
            InputContainer.SetActive(isCanSend);
    }
    //显示装备提示事件
    private void OnEquipTipsDisplay(long lGuid, string strName)
    {
        // Clearing isUIOpen first makes OnShowChatUIBtnOnClick replay the slide-in and rebuild
        // even when the panel is already open.
        isUIOpen = false;
        OnChannelBtnClick(WorldBtn);
        OnShowChatUIBtnOnClick();


        // CanAddUrlData decides whether this link may join the current list; on refusal the input
        // is left as it is.
        if (!ChatTool.CanAddUrlData(mUrlDataList, strName, (int)EChatUrlType.EQUIP, new string[] { lGuid.ToString() }))
        {
            return;
        }

        UrlData data = null;
        // With three or more links, the third (index 2) is replaced in place; with fewer, the link
        // text is appended and its StartPos is the input length before appending.
        if (mUrlDataList.Count >= 3)
        {
            data = mUrlDataList[2];
        }
        if (data == null)
        {
            data = ChatTool.CreateUrlData(strName, InputWindow.value.Length, EChatUrlType.EQUIP, new string[] { lGuid.ToString() });
            mUrlDataList.Add(data);
            InputWindow.value += data.ShowStr;
        }
        else
        {
            // Replacing removes the old link text at its start and inserts the new text where
            // ResetUrlData places it.
            string str = InputWindow.value;
            str = str.Remove(data.StartPos, data.ShowStr.Length);
            data = ChatTool.ResetUrlData(data, strName, InputWindow.value.Length, EChatUrlType.EQUIP, new string[] { lGuid.ToString() });
            str = str.Insert(data.StartPos, data.ShowStr);
            InputWindow.value = str;
        }

    }

    private void OnItemTipsDisplay(int nItemId, string strName)
    {
        // Unlike the equipment path this keeps isUIOpen, so an already open panel is not re-shown,
        // though the World tab is still selected.
        OnChannelBtnClick(WorldBtn);
        OnShowChatUIBtnOnClick();

        EChatUrlType urlType = EChatUrlType.ITEM;
        // Items of the XingHunEquip class use their own link type.
        EItemClass eClass = ItemTool.GetItemClass(nItemId);
        if (eClass == EItemClass.EItem_XingHunEquip)
            urlType = EChatUrlType.XingHunEquip;
            
        if (!ChatTool.CanAddUrlData(mUrlDataList, strName, (int)urlType, new string[] { nItemId.ToString()}))
            return;

        UrlData data = null;
        if (mUrlDataList.Count >= 3)
        {
            data = mUrlDataList[2];
        }
        if (data == null)
        {
            data = ChatTool.CreateUrlData(strName, InputWindow.value.Length, urlType, new string[] { nItemId.ToString() });
            mUrlDataList.Add(data);
            InputWindow.value += data.ShowStr;
        }
        else
        {
            string str = InputWindow.value;
            str = str.Remove(data.StartPos, data.ShowStr.Length);
            data = ChatTool.ResetUrlData(data, strName, InputWindow.value.Length, urlType, new string[] { nItemId.ToString() });
            str = str.Insert(data.StartPos, data.ShowStr);
            InputWindow.value = str;
        }

    }

    #region 语音相关

    public void SetAudioChannal(EChannalType channal)
    {
        SoundChannal = channal;
    }

    /// <summary>
    /// Entry from the voice button trigger: a null touch makes AudioBtnOnPress record for
    /// CurrentChannel and read UICamera.currentTouch.
    /// </summary>
    public void AudioTouchBtnOnPress()
    {
        AudioBtnOnPress(null);
    }

    /// <summary>
    /// Starts a recording unless in cross-server, still waiting on a sent clip, without a main
    /// player, or refused by the channel. It clears earlier state, pauses music and effects, marks
    /// the button held, shows Start, begins recording and notes the touch y for drag-to-cancel.
    /// </summary>
    public void AudioBtnOnPress(UICamera.MouseOrTouch touch)
    {
        if (Utils.IsInOtherWorld()) return;

        // A supplied touch records for SoundChannal; the button path records for the visible
        // channel.
        EChannalType channal = touch != null ? SoundChannal : CurrentChannel;
        if (touch == null)
        {
            touch = UICamera.currentTouch;
        }
        if (m_SpeechState == SpeechState.WaitRead)
        {
            return;
        }

        if (objMainPlayer == null)
        {
            return;
        }

        SetSpeechStateInvalid();

        if (!ChatManager.CanSendChatMessage(channal))
            return;

        GameManager.gameManager.SoundManager.BGMPause();
        GameManager.gameManager.SoundManager.SoundEffectPause();

        m_IsPressSoundBtn = true;

        SetSpeechState(SpeechState.Start);

        ChatManager.BeginSpeech(channal);

        TouchPositionY = touch.pos.y;

        Tab_ChatLimit chatLimit = DataInstance<Tab_ChatLimit>.Instance.GetDataById((int)channal);

        if (chatLimit != null)
        {
            MaxSpeechDuration = chatLimit.MaxSpeechDuration;
        }
    }

    /// <summary>
    /// Effects resume on every release, even when nothing was recorded. A Cancle release discards
    /// the clip; a failed EndSpeech shows a tip and resets; success enters WaitRead with its start
    /// time so UpdateSpeechState can time it out.
    /// </summary>
    public void AudioBtnRelease()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        GameManager.gameManager.SoundManager.SoundEffectGosOn();
        if (!m_IsPressSoundBtn)
            return;

        // Releases after a reset or while waiting on a sent clip are ignored.
        if (m_SpeechState == SpeechState.Invalid || m_SpeechState == SpeechState.WaitRead)
        {
            return;
        }

        m_IsPressSoundBtn = false;

        if (m_SpeechState == SpeechState.Cancle)
        {
            ChatManager.CancleSpeech();

            SetSpeechStateInvalid();

            MessageTipManager.ShowTips(2221);

            return;
        }

        if (!ChatManager.EndSpeech())
        {
            SetSpeechStateInvalid();

            MessageTipManager.ShowTips(2212);
        }
        else
        {
            ChatManager.WaitStartTime = Time.time;
            SetSpeechState(SpeechState.WaitRead);
        }
    }

    //更新语音显示面板状态
    private void UpdateSpeechState()
    {
        if (m_SpeechState == SpeechState.Invalid)
        {
            return;
        }

        // Per frame: Start turns into End once speech time passes 1, End is released automatically
        // past MaxSpeechDuration, and WaitRead is cancelled after SpeechOutTime seconds.
        if(m_SpeechState == SpeechState.Start && ChatManager.GetSpeechTime() > 1)
        {
            SetSpeechState(SpeechState.End);
        }

        // Calling AudioBtnRelease ends the recording through the normal release path, including
        // its Cancle check.
        if (m_SpeechState == SpeechState.End && ChatManager.GetSpeechTime() > MaxSpeechDuration)
        {
            AudioBtnRelease();
        }

        if (m_SpeechState == SpeechState.WaitRead && Time.time - ChatManager.WaitStartTime > SpeechOutTime)
        {
            SetSpeechStateInvalid();
            ChatManager.CancleSpeech();
        }
    }

    //更新自动播放音频
    public void UpdateAutoPlaySound()
    {
        // Plays one queued clip at a time: waits while sound data is downloading or a clip is
        // playing, and a guid of 0 from PeekSoundQueue means nothing is queued.
        if (ChatManager.IsDownSoundData)
        {
            return;
        }

        if (ChatManager.IsPlayingSound())
        {
            return;
        }

        ulong guid = ChatManager.PeekSoundQueue();
        if (guid <= 0)
        {
            return;
        }

        PlaySound(guid);
    }

    //开始语音播放
    public void PlaySound(ulong guid)
    {
        // Event_PlayChatSound fires only when playback actually started.
        if (!ChatManager.playPcmAudioWithData(guid))
        {
            return;
        }

        CEventManager.Instance.FireEvent<ulong>(EEventType.Event_PlayChatSound, guid);
    }

    //按钮拖动松开事件
    public void OnDragEnd()
    {
        IsDragSoundBtn = false;
    }

    //按钮拖动中事件
    public void OnDrag()
    {
        // Cancelling needs an active drag and a recording in Start or End. TouchPositionY follows
        // the lowest point reached, and moving more than TouchDelay above it switches to Cancle,
        // which holds until release. Example: press at 300, drag down to 280, then up past 320
        // cancels.
        if (!IsDragSoundBtn)
            return;

        if (m_SpeechState == SpeechState.Invalid || m_SpeechState == SpeechState.WaitRead)
        {
            return;
        }

        if (m_SpeechState != SpeechState.Cancle)
        {
            if (TouchPositionY > UICamera.currentTouch.pos.y)
            {
                TouchPositionY = UICamera.currentTouch.pos.y;
            }
            //判断拖动输入的当前坐标 与 鼠标按下时坐标进行比较，超出一定阈值时便按了取消发送按钮
            if (UICamera.currentTouch.pos.y > (TouchPositionY + TouchDelay))
            {
                SetSpeechState(SpeechState.Cancle);
            }
        }
    }

    //按钮拖动开始事件

    public void OnDragStart()
    {
        IsDragSoundBtn = true;
        TouchPositionY = UICamera.currentTouch.pos.y;
    }

    /// <summary>
    /// Full reset: hides the speech panel and clears the drag and press flags, so a following
    /// release is ignored.
    /// </summary>
    public void SetSpeechStateInvalid()
    {
        SetSpeechState(SpeechState.Invalid);
        IsDragSoundBtn = false;
        m_IsPressSoundBtn = false;
    }

    /// <summary>
    /// No-op when the state is unchanged; otherwise hides all four children and shows the one for
    /// the new state, or hides the whole panel for Invalid.
    /// </summary>
    private void SetSpeechState(SpeechState state)
    {
        if (m_SpeechState == state)
            return;

        m_SpeechState = state;

        if (!SpeechPanel.activeSelf)
            SpeechPanel.SetActive(true);

        if (StartSpeech.activeSelf)
            StartSpeech.SetActive(false);
        if (EndSpeech.activeSelf)
            EndSpeech.SetActive(false);
        if (CancleSpeech.activeSelf)
            CancleSpeech.SetActive(false);
        if (WaitReadSpeech.activeSelf)
            WaitReadSpeech.SetActive(false);

        switch (state)
        {
            case SpeechState.Start:
                StartSpeech.SetActive(true);
                break;
            case SpeechState.End:
                EndSpeech.SetActive(true);
                break;
            case SpeechState.Cancle:
                CancleSpeech.SetActive(true);
                break;
            case SpeechState.WaitRead:
                WaitReadSpeech.SetActive(true);
                break;
            case SpeechState.Invalid:
                SpeechPanel.SetActive(false);
                break;
        }
    }

    #endregion

    #region 入盟按钮相关

    /// <summary>
    /// On guild membership changes: updates the no-guild panel on the guild tab, restores the
    /// scroll region, then shrinks it for that panel or lays out the dinner banner, and re-anchors
    /// the content.
    /// </summary>
    private void OnJoinGuild()
    {
        /// 如果没有入过帮派
        if (CurrentChannel == EChannalType.GUILD)
        {
            // A negative GuildId means no guild.
            NoGuildPanel.SetActive(GameManager.gameManager.PlayerDataPool.GuildId < 0);
        }

        ResetScrollView();

        if (NoGuildPanel.activeSelf)
        {
            OnNoPanelActive();
        }
        else
        {
            SetGuildDinnerQuestionLabel();
        }

        ResetPosition();
    }

    #endregion

    #region 组队按钮相关

    /// <summary>
    /// Same flow for team changes; with a team, nothing is added and the restored region is used as
    /// is.
    /// </summary>
    private void OnTeamChange()
    {
        if (CurrentChannel == EChannalType.TEAM)
        {
            NoTeamPanel.SetActive(GameManager.gameManager.TeamManager.TeamId < 0);
        }

        ResetScrollView();

        if (NoTeamPanel.activeSelf)
        {
            OnNoPanelActive();
        }
        ResetPosition();
    }

    #endregion

    #region 其他系统传过来做聊天

    //开始聊天

    private void OnOpenChatWindow(EChannalType type)
    {
        //首先将其他界面关闭掉
        UIManager.Instance().CloseAllPopUI();

        // Maps the requested channel to its tab. SHOUT opens the shout input instead and returns
        // before the panel is shown; any other unmapped value leaves go null, which
        // ExeChannelBtnClick ignores after the panel opens.
        GameObject go = null;
        switch (type)
        {
            case EChannalType.WORLD:
                go = WorldBtn;
                break;
            case EChannalType.SHOUT:
                this.ShoutBtnOnClick();
                return;
            case EChannalType.GUILD:
                go = GuildBtn;
                break;
            case EChannalType.CURRENT:
                go = CurrentBtn;
                break;
            case EChannalType.TEAM:
                go = TeamBtn;
                break;
            case EChannalType.FORMTEAM:
                go = FormTeamBtn;
                break;
            case EChannalType.SYSTEM:
                go = SystemBtn;
                break;
            case EChannalType.PERSON:
                go = PersonBtn;
                break;
            case EChannalType.OTHER_WORLD:
                go = KuaFuBtn;
                break;
            case EChannalType.SHENYU:
                go = ShenYuBtn;
                break;
            case EChannalType.CAMP:
                go = ShenYuCamp;
                break;
        }

        // Forcing INVALID makes ChangeChannel reload even when the requested channel is already
        // current; the panel is shown first, and its rebuild is then replaced by the tab's.
        CurrentChannel = EChannalType.INVALID;
        LastChannel = EChannalType.INVALID;

        OnShowChatUIBtnOnClick();
        OnChannelBtnClick(go);
    }

    public void OpenMissionPanel(int nMissionId)
    {
        if (ChatMissionPanel != null)
        {
            ChatMissionPanel.ShowChatMissionPanel(nMissionId);
        }
    }

    /// <summary>
    /// Moves the window's y to height through TweenUp. With bCharge the value is taken as screen
    /// pixels and scaled to UI units: on a 1080-pixel screen with activeHeight 720, 300 becomes
    /// 200.
    /// </summary>
    public void SetChatHeight(float height, bool bCharge = true)
    {
        if (bCharge)
        {
            // The first UIRoot in UIRoot.list supplies the scale.
            UIRoot root = UIRoot.list[0];
            height = height * root.activeHeight / Screen.height;
        }

        Vector3 fromPos = transform.localPosition;
        fromPos.y = height;
        TweenUp.to = fromPos;
        TweenUp.from = transform.localPosition;


        TweenUp.ResetToBeginning();
        TweenUp.PlayForward();
    }

    /// <summary>
    /// Tweens y back to 0 through TweenReset, the same component that TweenUp refers to.
    /// </summary>
    public void ResetChatHeight()
    {
        Vector3 fromPos = transform.localPosition;
        fromPos.y = 0.0f;
        TweenReset.to = fromPos;
        TweenReset.from = transform.localPosition;
        TweenReset.ResetToBeginning();
        TweenReset.PlayForward();
    }

    #endregion

    #region 聊天界面UI适配

    /// <summary>
    /// Captures the scroll view's clip region and position as the baseline the clip-shrinking
    /// helpers return to, and pins the no-team and no-guild panels at BaseVector.w/2 - 2 above the
    /// scroll view's local origin. Runs again on Event_OnUIAdapt so the baseline follows layout
    /// changes.
    /// </summary>
    public void OnUIAdapt()
    {
        BaseVector = ScrollView.panel.baseClipRegion;
        ScrollViewPos = ScrollView.transform.localPosition;


        Vector3 worldPos = ScrollView.transform.TransformPoint(
                                        new Vector3(0, BaseVector.w / 2 - 2, 0));

        NoTeamPanel.transform.position = worldPos;
        NoGuildPanel.transform.position = worldPos;
    }

    /// <summary>
    /// Per frame while open: rewrites the banner with the seconds left until
    /// GuildDinnerQuestionTime, read as DateTime ticks against server time, or with the expired
    /// text once none are left.
    /// </summary>
    public void UpdateGuildDinnerQuestion()
    {
        if (GuildDinnerQuestion.activeSelf && GameManager.gameManager.PlayerDataPool.GuildDinnerQuestionTime > 0)
        {
            DateTime expireDateTime = new DateTime(GameManager.gameManager.PlayerDataPool.GuildDinnerQuestionTime);
            TimeSpan ts = expireDateTime - ServerTimeHelper.GetCurDateTime();
            int QuestionId = GameManager.gameManager.PlayerDataPool.GuildDinnerQuestionId;
            Tab_MissionPuzzle table = DataInstance<Tab_MissionPuzzle>.Instance.GetDataById(QuestionId);
            if (table != null)
            {
                if ((int)ts.TotalSeconds > 0)
                {
                    if (m_lastTotalSecond != (int)ts.TotalSeconds)
                    {
                        //更新倒计时
                        string check = MyStrBuilder.Concat("[00c200]", (int)ts.TotalSeconds, "[-]");
                        if (GameManager.gameManager.PlayerDataPool.GuildDinnerQuestionState)
                        {
                            string str = MyStrBuilder.Concat("[1c2832]", table.PuzzleID, "\n", StrDictionary.GetClientDictionaryString(10270, check), "[-]");
                            QuestionLabel.text = str;
                        }
                        else
                        {
                            string str = MyStrBuilder.Concat("[1c2832]", table.PuzzleID, "\n", StrDictionary.GetClientDictionaryString(10270, check), "[-]");
                            QuestionLabel.text = str;
                            m_lastTotalSecond = (int)ts.TotalSeconds;
                        }
                    }
                }
                else
                {
                    string str = MyStrBuilder.Concat("[1c2832]", table.PuzzleID, "\n", StrDictionary.GetClientDictionaryString(10269), "[-]");
                    QuestionLabel.text = str;
                }
            }
        }
    }

    private void OnRefreshGuildDinnerQuestion()
    {
        // Restores the full clip region, hides the question and answer strips and, on the guild
        // tab inside a guild, lays the banner out again.
        if (BaseVector != new Vector4(0f, 0f, 0f, 0f))
        {
            ScrollView.panel.baseClipRegion = BaseVector;
        }
        // 关闭答题和回答玩家ID的panel
        if (GuildDinnerQuestion.activeSelf) GuildDinnerQuestion.SetActive(false);
        if (GuildDinnerAnswer.activeSelf) GuildDinnerAnswer.SetActive(false);
        // 刷新问题的显示
        if (CurrentChannel == EChannalType.GUILD)
        {
            if (GameManager.gameManager.PlayerDataPool.GuildId > 0)
            {
                SetGuildDinnerQuestionLabel();
            }
            ChangeChannel(EChannalType.GUILD);
        }
    }

    /// <summary>
    /// Sends only the question id, and only when in a guild, with an active question, fewer than 3
    /// recorded answers, and msg found in the question's RightList.
    /// </summary>
    public void AnswerGuildDinnerQuestion(string msg)
    {
        long unionId = GameManager.gameManager.PlayerDataPool.GuildId;
        int questionId = GameManager.gameManager.PlayerDataPool.GuildDinnerQuestionId;
        string name = GameManager.gameManager.PlayerDataPool.GuildDinnerAnswerPlayerName;
        int num = GameManager.gameManager.PlayerDataPool.GuildDinnerAnswerPlayerNum;
        if (unionId > 0 && questionId > 0 && num < 3)
        {
            Tab_MissionPuzzle table = DataInstance<Tab_MissionPuzzle>.Instance.GetDataById(questionId);
            if (table != null && table.RightList.Contains(msg))
            {
                CG_AnswerGuildDinnerQuestion msgRet = new CG_AnswerGuildDinnerQuestion();
                msgRet.QuestionId = questionId;
                NetworkSystem.Instance.SendMessage(msgRet);
            }
        }
    }

    /// <summary>
    /// Lays out the dinner banner when the current question id has a table row. The question strip
    /// shrinks the clip by its height and moves the centre down by half, keeping the bottom edge;
    /// the answer strip shrinks it again and moves the centre up by half, keeping the top edge.
    /// Callers restore the base region first, since each call shrinks it further.
    /// </summary>
    public void SetGuildDinnerQuestionLabel()
    {
        int QuestionId = GameManager.gameManager.PlayerDataPool.GuildDinnerQuestionId;
        Tab_MissionPuzzle table = DataInstance<Tab_MissionPuzzle>.Instance.GetDataById(QuestionId);
        if (table != null)
        {
            Vector4 baseClipRegion = ScrollView.panel.baseClipRegion;
            // Example: centre 0, height 300, strip 60 gives centre -30 and height 240, so the
            // bottom stays at -150 and the top drops from 150 to 90.
            ScrollView.panel.baseClipRegion = new Vector4(baseClipRegion.x, baseClipRegion.y - GuildDinnerQuestion.GetComponent<UISprite>().height / 2, baseClipRegion.z, baseClipRegion.w - GuildDinnerQuestion.GetComponent<UISprite>().height);
            if (!GuildDinnerQuestion.activeSelf) GuildDinnerQuestion.SetActive(true);
            // The label text is written here only in answering state; otherwise it is left to
            // UpdateGuildDinnerQuestion.
            if (GameManager.gameManager.PlayerDataPool.GuildDinnerQuestionState)
            {
                if (GameManager.gameManager.PlayerDataPool.GuildDinnerQuestionTime > 0)
                {
                    DateTime expireDateTime = new DateTime(GameManager.gameManager.PlayerDataPool.GuildDinnerQuestionTime);
                    TimeSpan ts = expireDateTime - ServerTimeHelper.GetCurDateTime();

                    string check = MyStrBuilder.Concat("[00c200]", (int)ts.TotalSeconds, "[-]");
                    string str = MyStrBuilder.Concat("[1c2832]", table.PuzzleID, "\n", StrDictionary.GetClientDictionaryString(10270, check), "[-]");
                    QuestionLabel.text = str;
                }
                else
                {
                    string str = MyStrBuilder.Concat("[1c2832]", table.PuzzleID, "\n", StrDictionary.GetClientDictionaryString(10269), "[-]");
                    QuestionLabel.text = str;
                }
            }

            string playerName = GameManager.gameManager.PlayerDataPool.GuildDinnerAnswerPlayerName;
            /// 修改帮派自动回答问题的显示
            if (playerName != null)
            {
                baseClipRegion = ScrollView.panel.baseClipRegion;
                ScrollView.panel.baseClipRegion = new Vector4(baseClipRegion.x, baseClipRegion.y + GuildDinnerAnswer.GetComponent<UISprite>().height / 2, baseClipRegion.z, baseClipRegion.w - GuildDinnerAnswer.GetComponent<UISprite>().height);
                if (!GuildDinnerAnswer.activeSelf) GuildDinnerAnswer.SetActive(true);
                AnswerLabel.text = StrDictionary.GetClientDictionaryString(10263, playerName);
            }
            // Pulls the content back inside the reduced region.
            ScrollView.RestrictWithinBounds(true);
        }
    }

    #endregion

    #region 红点相关

    //重置红点
    public void ResetRedPoint()
    {
        // The open tab's dot is cleared. Otherwise the guild dot reflects cached guild messages,
        // and the team dot only cached team messages with a positive Guid and a sender name.
        if (CurrentChannel == EChannalType.GUILD)
        {
            if (GuildRedPoint.activeSelf)
            {
                GuildRedPoint.SetActive(false);
            }
        }
        else
        {
            GuildRedPoint.SetActive(ChatManager.GetCacheChatInfoCount(EChannalType.GUILD) > 0);
        }

        if (CurrentChannel == EChannalType.TEAM)
        {
            if (TeamRedPoint.activeSelf)
            {
                TeamRedPoint.SetActive(false);
            }
        }
        else
        {
            bool team = false;
            List<ChatInfo> teamInfo = ChatManager.GetChatInfoCacheLst(EChannalType.TEAM);
            if (teamInfo != null)
            {
                for (int i = 0; i < teamInfo.Count; ++i)
                {
                    ChatInfo chat = teamInfo[i];
                    if (chat.Guid > 0 && !string.IsNullOrEmpty(chat.Name))
                    {
                        team = true;
                        break;
                    }
                }
            }
            if (TeamRedPoint.activeSelf != team)
            {
                TeamRedPoint.SetActive(team);
            }
        }

    }
    #endregion

    /// <summary>
    /// 清空聊天 系统、私聊、组队平台以外的频道刷新面板
    /// </summary>
    private void OnCleanChat()
    {
        if (CurrentChannel == EChannalType.SYSTEM ||
            CurrentChannel == EChannalType.PERSON ||
            CurrentChannel == EChannalType.FORMTEAM)
        {
            return;
        }

        // Resetting to INVALID makes ChangeChannel treat the same channel as new and reload it.
        EChannalType tChannel = CurrentChannel;

        CurrentChannel = EChannalType.INVALID;
        LastChannel = EChannalType.INVALID;

        ChangeChannel(tChannel);
    }

    #region scroll view inside

    /// <summary>
    /// Undoes OnNoPanelActive and the dinner banner: clip offset to zero and the captured region
    /// and position put back. Skipped until OnUIAdapt has captured a non-zero region.
    /// </summary>
    private void ResetScrollView()
    {
        if (BaseVector != new Vector4(0f, 0f, 0f, 0f))
        {
            ScrollView.panel.clipOffset = Vector2.zero;
            ScrollView.panel.baseClipRegion = BaseVector;
            ScrollView.transform.localPosition = ScrollViewPos;
        }
    }

    //设置没有帮派、队伍时的界面
    private void OnNoPanelActive()
    {
        //默认状态
        Vector4 ClipVector = BaseVector - new Vector4(0f, 0f, 0f, 90f);
        // Takes 90 off the clip height and moves the view down 45, so the bottom edge stays put
        // and the top drops by 90 to leave room for the no-guild or no-team panel.
        ScrollView.panel.baseClipRegion = ClipVector;
        Vector3 clipPos = ScrollViewPos - new Vector3(0f, 45f, 0f);
        ScrollView.transform.localPosition = clipPos;
    }

    #endregion

    #region 跨服按钮相关
    private void ResetShenYuBtn()
    {
        KuaFuBtn.SetActive(ChatManager.CanReceiveChannalMsg(11));
    }
    #endregion

    #region 神域按钮相关
    private void ResetTheShenYuBtn()
    {
        ShenYuBtn.SetActive(ChatManager.CanReceiveShenYuMsg(13));
        ShenYuCamp.SetActive(ChatManager.CanReceiveShenYuMsg(12));
        m_BtnGrid.Reposition();
    }

    /// <summary>
    /// On level change: once the level reaches ModuleEnums.FUNC_CAMP the position button group is
    /// shown at its fixed spot; the cross-server and ShenYu tabs are checked again every time.
    /// </summary>
    private void UpdateLevelLabel()
    {
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= (int)ModuleEnums.FUNC_CAMP)
        {
            if (!GoToBtn.activeSelf)
            {
                GoToBtn.SetActive(true);
                GoToBtn.transform.localPosition = m_PosBtnVe3;
            }
        }
        ResetShenYuBtn();
        ResetTheShenYuBtn();
    }
    #endregion

    #region 喊话层相关
    /// <summary>
    /// Opens the shout input with its pop animation and schedules a refresh of the owned shout item
    /// count.
    /// </summary>
    public void ShoutBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        SetShoutInput(true);
        UpdateShoutItemNum();
    }

    // 更新你的喊话卷个数显示，延后1s更新，避免过于频繁
    void UpdateShoutItemNum()
    {
        // Debounce: the first call schedules a refresh one second later and further calls do
        // nothing until Update runs it. Calls at 10.2 and 10.7 produce a single refresh just after
        // 11.2.
        if (nextUpdateTime > 0f)
        {
            return;
        }
        nextUpdateTime = Time.time + 1f;
    }

    /// <summary>
    /// Clears the pending mark first, then shows the item named by the SHOUT Tab_ChatLimit row with
    /// the owned count against a need of 1; without that row nothing is shown.
    /// </summary>
    void RealUpdateShoutItemNum()
    {
        nextUpdateTime = -1f;
        Tab_ChatLimit ShoutLim = DataInstance<Tab_ChatLimit>.Instance.GetDataById((int)EChannalType.SHOUT);
        if (ShoutLim == null)
            return;
        CItem needItem = new CItem();
        needItem.ItemId = ShoutLim.ItemLimit;
        needItem.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(ShoutLim.ItemLimit);
        m_ShoutNeedItemCtrl.SetNeedCount(1);
        m_ShoutNeedItemCtrl.ChangeItem(needItem, m_BitNum);
        m_ShoutNeedItemCtrl.SetBtnOnClickNoneBtn();
    }

    public void ShoutBtnOnClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        SetShoutInput(false);
    }

    /// <summary>
    /// Switches which input, label and link list the shared routines use, shows or hides the shout
    /// panel, and publishes the mode in isShout and PlayerDataPool.IsChatRoomShot.
    /// </summary>
    private void SetShoutInput(bool isShout)
    {
        if (isShout)
        {
            // Unity's object test, false when ShoutInput is missing or destroyed.
            if (ShoutInput)
            {
                UIAnimationUtil.AddPopUIAnimation(2, ShoutPanel);
            }
            mUrlDataList = ShoutUrlDataList;
            InputWindow = ShoutInput;
            InputLabel = ShoutInputLabel;
        }
        else
        {
            if (ShoutInput)
            {
                ShoutPanel.SetActive(false);
            }
            mUrlDataList = NormalUrlDataList;
            InputWindow = NormalInput;
            InputLabel = NormalInputLabel;
        }
        m_IsPosRight = !m_IsPosRight;
        this.isShout = isShout;
        GameManager.gameManager.PlayerDataPool.IsChatRoomShot = isShout;
    }

    /// <summary>
    /// Same pipeline as OnSendMsgBtnClick but fixed to SHOUT, with a tip for empty input and the
    /// shout item check; the shout input closes after sending.
    /// </summary>
    public void OnSendShoutMsg()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (objMainPlayer == null)
        {
            return;
        }

        if (InputWindow == null || string.IsNullOrEmpty(InputWindow.value))
        {
            MessageTipManager.ShowTips(3213);
            return;
        }

        if (!CanSendShoutMessage())
            return;

        string inputStr = InputWindow.value;
        string newStr = inputStr;
        if (!ChackMsgLength(inputStr, ref newStr))
        {
            MessageTipManager.ShowTips(2220);
            return;
        }

        string str = NGUIText.StripSymbols(newStr);
        ResetUrlStartPositon(str, newStr);
        CG_ChatSendMsg pMsg = new CG_ChatSendMsg();
        pMsg.Message = str;
        pMsg.MsgType = (int)EChannalType.SHOUT;
        pMsg.UrlData.AddRange(mUrlDataList);
        NetworkSystem.Instance.SendMessage(pMsg);

        //聊天信息本地发送到自己的先显示
        ChatInfo chat = ChatTool.AllocChat();
        chat.Init(EChannalType.SHOUT, NGUIText.StripSymbols(inputStr), pMsg.UrlData, objMainPlayer.ServerID,
                                                objMainPlayer.BaseAttr.RoleName, GameManager.gameManager.PlayerDataPool.VipLvl,
                                                objMainPlayer.MenPai,
                                                  objMainPlayer.BaseAttr.Level);

        ChatManager.AddSendHistoryMessage(chat);

        mUrlDataList.Clear();
        InputWindow.value = string.Empty;
        ShoutBtnOnClose();
    }

    public bool CanSendShoutMessage()
    {
        EChatSendResult result = ChatManager.CanSendChatMessageType(EChannalType.SHOUT);

        // A missing shout item, while buyShoutItemTipMark is false, opens an OK/Cancel box whose
        // OK runs OnGotoShopPanel, closes the emotion panel, returns the window to height 0 and
        // refuses the send. Other non-success results refuse silently.
        if (result == EChatSendResult.Field_Item)
        {
            if (!buyShoutItemTipMark)
            {
                string tipmsg = StrDictionary.GetClientDictionaryString(2206);
                string title = StrDictionary.GetClientDictionaryString(2237);
                MessageBoxLogic.OpenOptionOkCancelBox(tipmsg, null, OnGotoShopPanel, null, title);

                GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
                if (EmotionPanel.gameObject.activeSelf)
                    EmotionPanel.gameObject.SetActive(false);

                ResetChatHeight();

                return false;
            }
        }
        else if (result != EChatSendResult.Success)
        {
            return false;
        }

        return true;
    }


    /// <summary>
    /// Opens the shop for the shout item only if both the limit row and its item row exist and opt
    /// converts to false; the converted value is kept in buyShoutItemTipMark for
    /// CanSendShoutMessage.
    /// </summary>
    public void OnGotoShopPanel(object opt)
    {
        Tab_ChatLimit chatLimit = DataInstance<Tab_ChatLimit>.Instance.GetDataById((int)EChannalType.SHOUT);

        if (chatLimit == null)
        {
            return;
        }

        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(chatLimit.ItemLimit) == null)
        {
            return;
        }

        buyShoutItemTipMark = Convert.ToBoolean(opt);

        if (!buyShoutItemTipMark)
        {
            ShopHelper.OpenShopBuyItemById(chatLimit.ItemLimit);
        }
    }

    /// <summary>
    /// Closes the emotion panel, snaps the window's y to 0 without a tween, and shows the shout
    /// panel only when state is true and shout mode is on.
    /// </summary>
    void HideShoutPanel(bool state)
    {
        if (EmotionPanel.gameObject.activeSelf)
            EmotionPanel.gameObject.SetActive(false);

        Vector3 tpos = this.transform.localPosition;
        tpos.y = 0f;
        this.transform.localPosition = tpos;

        ShoutPanel.SetActive(state && isShout);
    }

    #endregion

    #region 喊话按钮相关
    // 喊话按钮的位置信息
    Vector3 m_PosBtnVe3 = new Vector3(30, 112, 0);
    /// <summary>
    /// Shout button spot when the position button sits at x 30; m_CenterBtnVe3 is its spot when the
    /// position button is hidden.
    /// </summary>
    Vector3 m_ShoutBtnVe3 = new Vector3(90, 112, 0);
    Vector3 m_CenterBtnVe3 = new Vector3(62, 112, 0);

    private int m_BitNum;
    /// <summary>
    /// Shout mode flag written by SetShoutInput; while it is set, Update keeps aligning the input
    /// label even with the panel closed.
    /// </summary>
    public bool isShout;
    /// <summary>
    /// Time at which the pending shout item refresh runs: positive while one is pending, -1 after
    /// it ran, 0 before the first request.
    /// </summary>
    private float nextUpdateTime;
    /// <summary>
    /// Set from the shop prompt's option; while it is false, a missing shout item raises the
    /// prompt.
    /// </summary>
    private bool buyShoutItemTipMark;
    #endregion
}
