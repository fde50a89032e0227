/*
 * Acts as the client's central game-logic object. Awake stores the instance that the static
 * gameManager and Instance properties return, then builds the UI manager and the per-feature
 * managers. InitGame later adds sound, auto search, the mission robot, power saving, frame checks
 * and network setup once. Per-frame work flows through Update, which calls ObjUpdate first and
 * then UI, timers, red points and frame checks, and through LateUpdate for camera, objects and
 * pools; most steps are gated by a UnityPlayerInvoke flag. BackToLogin, Reset, BeforeChangeScene
 * and OnSceneLoadEnd tear down and rebuild account and scene state, while helpers cover resolution
 * scaling, the fake-object render texture, copy-scene cool-downs and billboard heights.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Garrevex;
using Games.GlobeDefine;
using Games.LogicManager;
using Games.Scene;
using Games.LogicObj;
using System.Text;
using Games.Item;

/// <summary>
/// The class has no base type, so Awake, Update, LateUpdate, OnApplicationPause and
/// OnApplicationQuit are plain public methods that an outside caller must invoke. Start runs only
/// because Awake calls it.
/// </summary>
public class GameManager
{
    public delegate void InitDataFinishDelegate();

    public delegate void LoadRawDataFinishDelegate(byte[] bytes);

    /// <summary>
    /// These static flags are computed once, when the GameManager type is first used, and do not
    /// follow later changes. Because IsTiShenFu is among them, GfxLogicBrige.Instance must be
    /// usable at that moment.
    /// </summary>
    public static bool IsShowDisLog = Utils.IsShowDisLog();
    public static bool IsDEVELOPMENT_BUILD = EnvUtils.IsDEVELOPMENT_BUILD();
    public static bool IsUnity_Editor = EnvUtils.IsUnity_Editor();
    public static bool IsUNITY_IOS = EnvUtils.IsUNITY_IOS();
    public static bool IsUNITY_ANDROID = EnvUtils.IsUNITY_ANDROID();
    public static bool IsTiShenFu = GfxLogicBrige.Instance.IsTiShenFu();
    public static Shader m_ShaderForStealth;

    /// <summary>
    /// IsFinishReadTables is read by Update, which skips red-point updates until it is true.
    /// </summary>
    public static bool IsFinishReadTables = false;
    public static bool IsPreGameTxt1Finish = false;
    public static bool IsPreGameTxt2Finish = false;
    public static bool IsPreGameTxt3Finish = false;
    public bool IsCommonInit = false;

    public static bool IsDelayProcessMsg = false;

    private AssetBundleManager m_ABManager = null;
    FrameCheck m_frameCheck;
    private PreLoadManager m_PreLoadManager = null;

    /// <summary>
    /// Set by Awake. Both gameManager and Instance return this field, so they are null until Awake
    /// has run, and a second instance's Awake replaces the first.
    /// </summary>
    private static GameManager m_sInstance = null;
    public static GameManager gameManager
    {
        get { return m_sInstance; }
    }

    private SceneLogic m_SceneLogic;
    private bool m_bShowMainPlayerServerTrace;
    private Games.Scene.ActiveScene m_ActiveScene;
    public MissionManager MissionManager;
    private FriendManager m_FriendManager;
    private GuildManager m_GuildManager;
    private QuestionManager m_QuestionManager;
    private MailManager m_MailManager;
    public TeamManager m_TeamManager;
    private AuctionManager m_AuctionManger;
    public EquipSetStoneManager m_EquioSetStoneManger;
    public EquipFusionManager m_EquipFusionManager;
    private FuncPerManager m_FuncPerManager;
    private AnalyzeManager m_AnalyzeManager;
    private MarryManager m_MarryManager;
    private ColorManager m_ColorManager;
    public UpAndRedPointManager m_UpAndRedPointManager;
    private FuncEventManager m_FuncEventManager;
    private RankManager m_RankManager;
    private GuideManager m_GuideManager;
    private ChatManager m_ChatManager;
    private MessageTipManager m_MessageTipManager;
    public GameSettingManager m_GameSettingManager;
    private GroupPointManager m_GroupPointsManager;
    private AreaItemManager m_AreaItemManager;
    private WeatherManager m_WeatherManager;
    public OtherPlayerData m_OtherPlayerData;
    public OfflinePlayerData m_OfflinePlayerData;
    private AutoSearch m_AutoSearch;
    private PowerSavingModel m_PowerSavingModel;
    private MissionRobot m_MissionRobot;
    private PhysicHelper m_PhysicHelper;
    private NavHelper m_NavHelper;
    private SceneHelper m_SceneHelper;
    private UIManager _UIManager;
    private ProcessInput _processInput;
    private XingYuRacingManager m_racingManager;
    public bool IsLowIOS;
    /// <summary>
    /// Holds role base ids whose NPC sound has played. SetNPCSoundPlayed checks Contains before
    /// adding, so entries are unique. PlayerStateChange empties the list and Reset replaces it.
    /// </summary>
    private List<int> m_NPCSoundPlayedList;
    public List<MeshControlHelper> m_MeshCtrHelpers;
    private List<CombineSmrMgr> m_CombineSmrMgrList;
    public LoginData m_LoginData;

    private int m_SelectRoleNum;
    public bool IsInCopyScene;
    public long CopySceneStartTime;
    public bool IsCopySceneEnd;
    public static bool FirstVipInvestRedPoint = false;
    public static GameObject NpcRootPrefab = null;
    public static GameObject OtherPlayerRootPrefab = null;
    public static bool IsShowMain = true;
    public bool IsUpdateBatteryStateNow;
    public bool IsSwitchAccountByUserCenter;
    public Texture m_CacheFirstLightmap;
    public Texture m_CacheSecondLightmap;
    private PillarLogicHelper m_PillarLogicHelper;
    /// <summary>
    /// Dynamic scene effects are ticked each frame by CacheSceneEffectListUpdate and matched by
    /// table id in ShowSceneEffect and RemoveSceneEffect.
    /// </summary>
    private List<DymaticSceneEffect> m_CacheSceneEffectList;
    private Queue<int> m_DymaticEffectMonsterIds;
    /// <summary>
    /// Starts at -1 in Awake and is set back to -1 by Reset.
    /// </summary>
    private int m_DymaticEffectBossId;
    private Dictionary<int, Transform> m_DymaticEffectModels;
    private ServerConfig m_ServerConfig;
    public static bool IsuseProfiler = false;
    public bool IsNewCharacter;
    private int m_OriginalWidth;
    private int m_OriginalHeight;
    /// <summary>
    /// Height floor, in pixels, for setDesignContentScale. A lower quality scale is raised until
    /// the height reaches this value, but the result never goes above the native resolution.
    /// </summary>
    private const int MinHeight = 720;
    public static bool PeiShiOpRedPoint = false;

    private bool m_bShowShadowProjector = true;
    private float _ButtonSoundVolume = 1f;
    public bool m_bChangeMeshData = true;
    public bool IsFisrtEnterGame = true;
    /// <summary>
    /// Holds the scale last applied by setDesignContentScale. Because it starts at 1, a first call
    /// that also resolves to 1 changes nothing.
    /// </summary>
    private float m_fScale = 1f;

     private CheckDistanceKingMoBai _MobaiCheck = null;
    public WuHunCheckDistance WuhunCheck = null;
    public  DestinyManager TheDestinyManager = null;
    public ShenWangDianManager ShenWangDianManager = null;
    public ZhanJiaManager ZhanJiaManager = null;
    public SoulPowerManager SoulPowerManager = null;
    public bool StarSoulSoul
    {
        get;
        set;
    }
    public bool StarSoulMySoul
    {
        get;
        set;
    }
    private SevenStarData m_SevenStarData;

    public NewSkillSceneManager NewSkillManager;

    public int m_RunningScene;
    public Tab_SceneClass m_RunningSceneClass;
    public bool IsLowAndroid = false;

    public float ButtonSoundVolume
    {
        get { return _ButtonSoundVolume; }
        // Every assignment is also pushed to GfxLogicBrige, so the bridge copy always matches,
        // including the 1 set in Awake.
        set
        {
            _ButtonSoundVolume = value;
            GfxLogicBrige.Instance.ButtonSoundVolume = value;
        }
    }
    public bool BuyLadderCountCommit
    {
        get;
        set;
    }
    public bool IsLadderMatch
    {
        get;
        set;
    }
    public bool IsSDKOnSwitchUserWhileLoading
    {
        get;
        set;
    }
    public bool JingXiXianGouPanel
    {
        get;
        set;
    }
    public bool TaiGuYiBaoPanel
    {
        get;
        set;
    }
    public bool XianShiMiaoShaPanel
    {
        get;
        set;
    }
    public bool GoToAutoCombatSwitch
    {
        // Reads the stored preference on each access, so there is no cached copy to keep in sync.
        get { return PlayerPreferenceData.AutoCombatWhenAFK; }
    }
    public bool IsZhuHunFirst
    {
        get;
        set;
    }

    public PillarLogicHelper PillarLogicHelper
    {
        get { return m_PillarLogicHelper; }
    }

    /// <summary>
    /// Reuses an existing helper and re-runs Init with the new objects on every call.
    /// RemovePillarLogicHelper drops the reference, so the next call builds a fresh helper.
    /// </summary>
    public void CreatePillarLogicHelper(GameObject effect1, GameObject effect2, GameObject effect3, GameObject aniObj, GameObject selfObj, GameObject targetObj)
    {
        if (m_PillarLogicHelper == null)
        {
            m_PillarLogicHelper = new PillarLogicHelper();
        }
        m_PillarLogicHelper.Init(effect1, effect2, effect3, aniObj, selfObj, targetObj);
    }

    public void RemovePillarLogicHelper()
    {
        m_PillarLogicHelper = null;
    }

    public List<DymaticSceneEffect> CacheSceneEffectList
    {
        get { return m_CacheSceneEffectList; }
    }
    public Queue<int> DymaticEffectMonsterIds
    {
        get { return m_DymaticEffectMonsterIds; }
        set { m_DymaticEffectMonsterIds = value; }
    }
    public int DymaticEffectBossId
    {
        get { return m_DymaticEffectBossId; }
        set { m_DymaticEffectBossId = value; }
    }
    public Dictionary<int, Transform> DymaticEffectModels
    {
        get { return m_DymaticEffectModels; }
    }

    /// <summary>
    /// Returns null both when the dictionary was never created and when the key is missing, so
    /// callers cannot tell these cases apart.
    /// </summary>
    public Transform GetDymaticEffectModels(int mKey)
    {
        Transform tModel = null;
        if (m_DymaticEffectModels != null && m_DymaticEffectModels.TryGetValue(mKey, out tModel))
        {
            return tModel;
        }
        return null;
    }

    /// <summary>
    /// Creates the dictionary on first use, then adds a new key or overwrites an existing one. A
    /// repeated key replaces the earlier transform instead of throwing.
    /// </summary>
    public void SetDymaticEffectModels(int mKey, Transform mValue)
    {
        if (m_DymaticEffectModels == null)
        {
            m_DymaticEffectModels = new Dictionary<int, Transform>();
        }
        if (!m_DymaticEffectModels.ContainsKey(mKey))
        {
            m_DymaticEffectModels.Add(mKey, mValue);
            return;
        }
        m_DymaticEffectModels[mKey] = mValue;
    }

    public int SelectRoleNum
    {
        get { return m_SelectRoleNum; }
        set { m_SelectRoleNum = value; }
    }
    public SceneLogic SceneLogic
    {
        get { return m_SceneLogic; }
        set { m_SceneLogic = value; }
    }
    public bool OnLineState
    {
        get { return m_bOnLineState; }
        set { m_bOnLineState = value; }
    }
    public bool ShowMainPlayerServerTrace
    {
        get { return m_bShowMainPlayerServerTrace; }
        set { m_bShowMainPlayerServerTrace = value; }
    }
    public Games.Scene.ActiveScene ActiveScene
    {
        get { return m_ActiveScene; }
        set { m_ActiveScene = value; }
    }
    public FriendManager FriendManager
    {
        get { return m_FriendManager; }
    }
    public GuildManager GuildManager
    {
        get { return m_GuildManager; }
    }
    public MailManager MailManager
    {
        get { return m_MailManager; }
    }
    public TeamManager TeamManager
    {
        get { return m_TeamManager; }
    }
    public AuctionManager AuctionManager
    {
        get { return m_AuctionManger; }
    }
    public EquipSetStoneManager EquipSetStoneManager
    {
        get { return m_EquioSetStoneManger; }
    }
    public EquipFusionManager EquipFusionManager
    {
        get { return m_EquipFusionManager; }
    }
    public XingYuRacingManager XingYuRacingManager
    {
        get { return m_racingManager; }
    }
    public QuestionManager QuestionManagers
    {
        get { return m_QuestionManager; }
    }
    public MarryManager MarryManager
    {
        get { return m_MarryManager; }
    }
    public FuncPerManager FuncPerManager
    {
        get { return m_FuncPerManager; }
    }
    public AnalyzeManager AnalyzeManager
    {
        get { return m_AnalyzeManager; }
    }
    public ColorManager ColorManager
    {
        get { return m_ColorManager; }
    }
    public UpAndRedPointManager UpAndRedPointManager
    {
        get { return m_UpAndRedPointManager; }
    }
    public FuncEventManager FuncEventManager
    {
        get { return m_FuncEventManager; }
    }
    public RankManager RankManager
    {
        get { return m_RankManager; }
    }
    public SoundManager SoundManager
    {
        get { return m_SoundManager; }
        set { m_SoundManager = value; }
    }
    public ProjectorManager ProjectorManager
    {
        get { return m_ProjectorManager; }
        set { m_ProjectorManager = value; }
    }
    public GuideManager GuideManager
    {
        get { return m_GuideManager; }
    }
    public ChatManager ChatManager
    {
        get { return m_ChatManager; }
    }
    public MessageTipManager MessagtTipManager
    {
        get { return m_MessageTipManager; }
    }
    public GameSettingManager GameSettingManager
    {
        get { return m_GameSettingManager; }
    }
    public GroupPointManager GroupPointsManager
    {
        get { return m_GroupPointsManager; }
    }
    public AreaItemManager AreaItemManager
    {
        get { return m_AreaItemManager; }
    }
    public AssetBundleManager ABManager
    {
        get { return m_ABManager; }
    }
    public PreLoadManager PreLoadMgr
    {
        get { return m_PreLoadManager; }
    }
    public OtherPlayerData OtherPlayerData
    {
        get { return m_OtherPlayerData; }
        set { m_OtherPlayerData = value; }
    }
    public OfflinePlayerData OfflinePlayerData
    {
        get { return m_OfflinePlayerData; }
        set { m_OfflinePlayerData = value; }
    }
    public AutoSearch AutoSearch
    {
        get { return m_AutoSearch; }
        set { m_AutoSearch = value; }
    }
    public MissionRobot MissionRobot
    {
        get { return m_MissionRobot; }
    }
    public SevenStarData SevenStarData
    {
        get { return m_SevenStarData; }
    }
    public int RunningScene
    {
        get { return m_RunningScene; }
        // Side effects run only when the id actually changes. Assigning the same id again just
        // stores it.
        set
        {
            if (m_RunningScene != value)
            {
                // Keeps the bridge's CurSceneId in step with the running scene.
                GfxLogicBrige.Instance.CurSceneId = value;
                // PowerSavingModel is created by InitGame, so before that the scene row is not
                // looked up at all.
                if (m_PowerSavingModel != null)
                {
                    // m_RunningSceneClass is refreshed only here. An id with no table row leaves
                    // it null and leaves the idle wait time unchanged.
                    m_RunningSceneClass = DataInstance<Tab_SceneClass>.Instance.GetDataById(value);
                    if (m_RunningSceneClass != null)
                    {
                        m_PowerSavingModel.SceneWaitTime = m_RunningSceneClass.WaitMoment;
                    }
                }
            }
            m_RunningScene = value;
        }
    }
    public float CameraScale
    {
        get { return m_CameraScale; }
        set { m_CameraScale = value; }
    }
    public bool ShowShadowProjector
    {
        get { return m_bShowShadowProjector; }
        set { m_bShowShadowProjector = value; }
    }
    public LoginData LoginInfo
    {
        get { return m_LoginData; }
    }
    public static GameManager Instance
    {
        get { return m_sInstance; }
    }
    public PowerSavingModel PowerSavingModel
    {
        get { return m_PowerSavingModel; }
    }
    public ServerConfig ServerCfg
    {
        get { return m_ServerConfig; }
    }
    public PhysicHelper PhysicHelper
    {
        get { return m_PhysicHelper; }
    }
    public NavHelper NavHelper
    {
        get { return m_NavHelper; }
    }
    public SceneHelper SceneHelper
    {
        get { return m_SceneHelper; }
    }

    /// <summary>
    /// Order matters here. The instance is published before anything else is built, so code run
    /// from these constructors can already read GameManager.gameManager. PlayerPreferenceData.Init
    /// runs before the volume, resolution and render-texture steps that read its settings.
    /// </summary>
    public void Awake()
    {

        IsuseProfiler = EnvUtils.IsUseProfiler();
        m_sInstance = this;
        _UIManager = new UIManager();
        _UIManager.Awake();
        m_PreLoadManager = new PreLoadManager();
        // The AB and camera effect managers are taken from GfxLogicBrige rather than created here.
        // In the editor without AB mode enabled, the AB manager is switched to non-AB mode.
        m_ABManager = GfxLogicBrige.Instance.ABManager;
        m_CameraEffectManager = GfxLogicBrige.Instance.CameraEffectManager;
        if (EnvUtils.IsUnity_Editor() && !EnvUtils.IsEDITOR_ABMOD())
        {
            m_ABManager.IsABMod = false;
        }
        m_LoginData = new LoginData();
        m_ActiveScene = new Games.Scene.ActiveScene();
        MissionManager = new MissionManager();
        m_FriendManager = new FriendManager();
        m_GuildManager = new GuildManager();
        m_MailManager = new MailManager();
        m_AuctionManger = new AuctionManager();
        m_EquioSetStoneManger = new EquipSetStoneManager();
        m_EquipFusionManager = new EquipFusionManager();
        m_QuestionManager = new QuestionManager();
        m_MarryManager = new MarryManager();
        m_FuncPerManager = new FuncPerManager();
        m_AnalyzeManager = new AnalyzeManager();
        m_ColorManager = new ColorManager();
        m_UpAndRedPointManager = new UpAndRedPointManager();

        m_RankManager = new RankManager();
        m_TeamManager = new TeamManager();
        m_GuideManager = new GuideManager();
        m_ChatManager = new ChatManager();
        m_MessageTipManager = new MessageTipManager();
        m_FuncEventManager = new FuncEventManager();
        m_GameSettingManager = new GameSettingManager();
        m_GroupPointsManager = new GroupPointManager();
        m_AreaItemManager = new AreaItemManager();
        // PlayerDataPool is a public field declared further down. It is replaced wholesale here
        // and again in Reset.
        PlayerDataPool = new PlayerData();

        m_OtherPlayerData = new OtherPlayerData();
        m_OtherPlayerData.CleanUp();
        m_OfflinePlayerData = new OfflinePlayerData();
        m_NPCSoundPlayedList = new List<int>();
        m_CacheSceneEffectList = new List<DymaticSceneEffect>();
        m_DymaticEffectMonsterIds = new Queue<int>();
        m_racingManager = new XingYuRacingManager();
        m_DymaticEffectBossId = -1;
        m_DymaticEffectModels = new Dictionary<int, Transform>();
        m_WeatherManager = new WeatherManager();
        m_PhysicHelper = new PhysicHelper();
        m_NavHelper = new NavHelper();
        m_SceneHelper = new SceneHelper();
        IsZhuHunFirst = true;
        m_ServerConfig = new ServerConfig();
        _processInput = new ProcessInput();
        SpeechRecogConnector.initSDK(false);
        GlobalVariables.Instance.IsClient = true;
        m_Components = new List<ComponentBase>();
        m_MeshCtrHelpers = new List<MeshControlHelper>();
        m_CombineSmrMgrList = new List<CombineSmrMgr>();
        PlayerPreferenceData.Init();

        TheDestinyManager = new DestinyManager();
        ShenWangDianManager = new ShenWangDianManager();
        ZhanJiaManager = new ZhanJiaManager();
        m_SevenStarData = new SevenStarData();

        SoulPowerManager = new SoulPowerManager();
        NewSkillManager = new NewSkillSceneManager();
        ButtonSoundVolume = 1;
        // Unity's NeverSleep keeps the screen from dimming, and IME composition is turned on for
        // text input.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Input.imeCompositionMode = IMECompositionMode.On;

        UIAnchor.checkExternScreenNotLimit = new UIAnchor.CheckExternScreenNotLimit(Utils.IsExternScreenNotLimit);

        // Resolution scale and render-texture size both read saved preferences, which is why they
        // follow PlayerPreferenceData.Init.
        setDesignContentScale();
        ResetRenderTexture(PlayerPreferenceData.SettingTexture);
        // Unity will not call Start on this plain class, so Awake calls it to apply the low-end
        // iOS settings.
        Start();
    }

    /// <summary>
    /// Rebuilds account-scoped state for a fresh login. Most managers and PlayerDataPool are
    /// replaced by new instances. The physics, navigation and scene helpers, weather manager,
    /// server config, login data, question, group point and area item managers, NewSkillManager and
    /// the component list survive from Awake.
    /// </summary>
    public void Reset()
    {
        m_ActiveScene = new Games.Scene.ActiveScene();
        MissionManager = new MissionManager();
        m_FriendManager = new FriendManager();
        m_GuildManager = new GuildManager();
        m_MailManager = new MailManager();
        m_AuctionManger = new AuctionManager();
        m_MarryManager = new MarryManager();
        m_EquioSetStoneManger = new EquipSetStoneManager();
        m_EquipFusionManager = new EquipFusionManager();
        m_FuncPerManager = new FuncPerManager();
        m_ColorManager = new ColorManager();
        m_UpAndRedPointManager = new UpAndRedPointManager();
        m_RankManager = new RankManager();
        m_TeamManager = new TeamManager();
        m_GuideManager = new GuideManager();
        m_ChatManager = new ChatManager();
        m_MessageTipManager = new MessageTipManager();
        m_FuncEventManager = new FuncEventManager();
        m_GameSettingManager = new GameSettingManager();
        PlayerDataPool = new PlayerData();
        m_OtherPlayerData = new OtherPlayerData();
        m_OtherPlayerData.CleanUp();

        m_OfflinePlayerData = new OfflinePlayerData();
        m_NPCSoundPlayedList = new List<int>();
        m_AnalyzeManager = new AnalyzeManager();
        m_CacheSceneEffectList = new List<DymaticSceneEffect>();
        m_racingManager = new XingYuRacingManager();
        // The monster-id queue and model dictionary are cleared in place rather than replaced, so
        // any holder of a reference sees the same, now empty, collections.
        m_DymaticEffectMonsterIds.Clear();
        m_DymaticEffectBossId = -1;
        DymaticEffectModels.Clear();
        IsZhuHunFirst = true;

        // The fresh instances need the setup that InitManagerScript and InitAfterLoadPublicTxt
        // give at startup, so those init calls are repeated here after construction.
        AnalyzeManager.InitLogics();
        GuideManager.InitGuide();
        GameSettingManager.Init();
        m_ColorManager.InitColor();
        FuncPerManager.InitFuncPerManager();
        Singleton<FittingManager>.Instance.CleanUp();
        IsAutoCombat = false;

        // AutoSearch is created in InitGame, so Reset needs InitGame to have run first.
        AutoSearch.IsAutoSearching = false;

        IsUpdateBatteryStateNow = false;
        IsSwitchAccountByUserCenter = false;
        FirstVipInvestRedPoint = false;

        // Re-applies the render-texture size from the saved quality setting for the new session.
        ResetRenderTexture(PlayerPreferenceData.SettingTexture);

        BuyLadderCountCommit = false;
        IsLadderMatch = false;
        IsSDKOnSwitchUserWhileLoading = false;
        JingXiXianGouPanel = false;
        TaiGuYiBaoPanel = false;
        PeiShiOpRedPoint = false;
        TheDestinyManager = new DestinyManager();
        ShenWangDianManager = new ShenWangDianManager();
        ZhanJiaManager = new ZhanJiaManager();
        m_SevenStarData = new SevenStarData();
        SoulPowerManager = new SoulPowerManager();
        XianShiMiaoShaPanel = false;
    }


    /// <summary>
    /// Returns the client to the login flow. Network reset and stopping scene music always happen
    /// first. If UI 31 already exists, the method stops after firing the SDK login event (only when
    /// the switch came from the user center) and skips the teardown below.
    /// </summary>
    public void BackToLogin()
    {
        NetworkSystem.Instance.IsTrytoResetClient = true;
        Utils.StopSceneMusic();

    
        GameManager.gameManager.m_bChangeMeshData = true;
        GameManager.gameManager.IsFisrtEnterGame = true;

        NetworkSystem.Instance.Reset(true);
        if (!EnvUtils.IsUnity_Editor())
        {
            ChanConnector.s_IsLogined = false;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_CloseHpEffect);
        CEventManager.Instance.FireEvent(EEventType.Event_StopAcRedBagEffect);

        if (UIManager.GetUIByUIInfo(31))
        {
            if (IsSwitchAccountByUserCenter)
            {
                IsSwitchAccountByUserCenter = false;
                CEventManager.Instance.FireEvent(EEventType.Event_StartSDKLogin);
            }
            return;
        }
        // Full teardown: objects and components are removed before message processing is stopped
        // and the queue is emptied. All of that happens before Reset, so no pending server message
        // reaches the freshly created managers.
        Singleton<ObjManager>.Instance.OnBackToLogin();

        // 组件销毁
        ComponentFactory.Inst.RemoveAll();

        NetworkSystem.Instance.CanProcessMsg = false;
        NetworkSystem.Instance.ClearQueuedMsg();
        Reset();

        // The UI is reset after the managers. The UnityInvoke object is moved back to the origin
        // before the login scene loads, and tip cleanup and the channel callback come last.
        UIManager.Instance().Reset();
        UnityInvoke.Instance.gameObject.transform.position = new Vector3(0.0f, 0.0f, 0.0f);

        LoadingWindow.LoadScene(GameDefine_Globe.SCENE_DEFINE.SCENE_LOGIN);

        m_MessageTipManager.CleanUp();
        ChanConnector.OnBackToLoginEnd();
    }

    /// <summary>
    /// Maps the saved FPS setting to Unity's target frame rate: 0 gives 30, 1 gives 60 and 2 gives
    /// -1, the platform default. Any other value leaves the current target as it is.
    /// </summary>
    private void SetFps()
    {
        switch (PlayerPreferenceData.SettingFps)
        {
            case 0:
                Application.targetFrameRate = 30;
                break;
            case 1:
                Application.targetFrameRate = 60;
                break;
            case 2:
                Application.targetFrameRate = -1;
                break;
            default:
                break;
        }
    }
    private bool m_bOnLineState = true;

    /// <summary>
    /// Low-end iOS devices are flagged and have shadow projection turned off. All other devices
    /// keep ShowShadowProjector at its default of true.
    /// </summary>
    void Start()
    {
        if (EnvUtils.IsLowiOS())
        {
            IsLowIOS = true;
            ShowShadowProjector = false;
        }
    }

    public float m_NPCRefreshTime = 0.05f;

    bool IsSendHouTaiMessage = false;

    /// <summary>
    /// Sends the client version, device model and device name at most once per GameManager
    /// instance. Reset and BackToLogin do not clear the guard flag, so a later login in the same
    /// run sends nothing.
    /// </summary>
    public void SendBossHouTaiMessage()
    {
        if (this.IsSendHouTaiMessage)
        {
            return;
        }
        CG_SynchronizeInformation vMsg = new CG_SynchronizeInformation();
        vMsg.ClientVersion = GfxLogicBrige.Instance.GetClientVersion();
        vMsg.ModelInformation = SystemInfo.deviceModel;
        vMsg.DeviceInformation = SystemInfo.deviceName;
        NetworkSystem.Instance.SendMessage(vMsg);
        this.IsSendHouTaiMessage = true;
    }
    public void PreUpdate()
    {
    }
    /// <summary>
    /// Returns false, so each gated block in the update methods runs only when its
    /// UnityPlayerInvoke flag is set.
    /// </summary>
    private bool IsForceUpdate()
    {
        return false;
    }
    /// <summary>
    /// ObjUpdate runs before UI, timers, red points and frame checks, so those later steps see this
    /// frame's object state. Each step sits inside a Utils profiling sample whose Begin and End
    /// calls must stay paired.
    /// </summary>
    public void Update()
    {
        ObjUpdate();
      
        Utils.BeginSample("UIManager.Update()");
        if (IsForceUpdate() || UnityPlayerInvoke.IsUIUpdate)
        {
          if (_UIManager != null)
            _UIManager.Update();
        }
        Utils.EndSample();

        Utils.BeginSample("TimerManager.Inst.Update()");
        if (IsForceUpdate() || UnityPlayerInvoke.TimerCheck)
        {
            TimerManager.Inst.Update();
        }
        Utils.EndSample();
       
        Utils.BeginSample("m_UpAndRedPointManager.Update()");
        if (IsForceUpdate() || UnityPlayerInvoke.IsRedUpdate)
        {
            // Red points are skipped until IsFinishReadTables is set, even when the flag allows
            // the update.
            if (m_UpAndRedPointManager != null && IsFinishReadTables)
                m_UpAndRedPointManager.Update();
        }
        Utils.EndSample();

        Utils.BeginSample("m_frameCheck.Update()");
        if (IsForceUpdate() || UnityPlayerInvoke.IsFrameCheck)
        {
            // m_frameCheck is created by InitGame, so frame checks do nothing until then.
            if (m_frameCheck != null)
                m_frameCheck.Update();
        }
        Utils.EndSample();
       
    }

    /// <summary>
    /// Runs per-frame logic in a fixed order: scene, cached effects, network tick, objects,
    /// components, effects, minimap pathing, back key, weather, mission robot, auto search, input,
    /// sound, delayed item events, then the distance checks. Managers that InitGame or other
    /// callers create later are null-checked here.
    /// </summary>
    public void ObjUpdate()
    {
        Utils.BeginSample("m_ActiveScene.Update()");
        if (IsForceUpdate() || UnityPlayerInvoke.IsActiveScene)
        {
        if (m_ActiveScene != null)
            m_ActiveScene.Update();
        }
        Utils.EndSample();

        Utils.BeginSample("CacheSceneEffectListUpdate");
        // Cached scene effects are ticked only while an ActiveScene exists.
        if (IsForceUpdate() || UnityPlayerInvoke.CacheSEUPdate)
        {
        if (m_ActiveScene != null)
            CacheSceneEffectListUpdate();
        }
        Utils.EndSample();



        Utils.BeginSample("NetworkSystem.Instance.Tick()");
        if (IsForceUpdate() || UnityPlayerInvoke.IsNetworkTick)
        {
        NetworkSystem.Instance.Tick();
        }
        Utils.EndSample();
        
        Utils.BeginSample("ObjFactory.Inst.ObjUpdate()");
        if (IsForceUpdate() || UnityPlayerInvoke.IsObjUpdate)
        {
        ObjFactory.Inst.ObjUpdate();
        }
        Utils.EndSample();
       
        Utils.BeginSample("ComponentsUpdate()");
        if (IsForceUpdate() || UnityPlayerInvoke.CmpUPdate)
        {
        ComponentsUpdate();
        }
        Utils.EndSample();
      
        


        Utils.BeginSample("EffectManager.Instance.Update()");
        if (IsForceUpdate() || UnityPlayerInvoke.IsEffectManager)
        {
        EffectManager.Instance.Update();
        }
        Utils.EndSample();
        
        Utils.BeginSample("PlayerDataPool.UpdateMiniMapAutoPathing()");
        if (IsForceUpdate() || UnityPlayerInvoke.IsMapAutoPath)
        {
        if (PlayerDataPool != null)
            PlayerDataPool.UpdateMiniMapAutoPathing();
        }
        Utils.EndSample();
        

        Utils.BeginSample("OnApplicationBackClick");
        if (IsForceUpdate() || UnityPlayerInvoke.AppBackCheck)
        {
        OnApplicationBackClick();
        }
        Utils.EndSample();
        
        Utils.BeginSample("m_WeatherManager.FixedUpdate()");
        if (IsForceUpdate() || UnityPlayerInvoke.IsWeatherUpdate)
        {
        if (m_WeatherManager != null)
            m_WeatherManager.FixedUpdate();
        }
        Utils.EndSample();
        
        Utils.BeginSample("m_MissionRobot.FixedUpdate()");
        if (IsForceUpdate() || UnityPlayerInvoke.IsMissionUpdate)
        {
        if (m_MissionRobot != null)
            m_MissionRobot.FixedUpdate();
        }
        Utils.EndSample();
        
        Utils.BeginSample("m_AutoSearch.Update()");
        if (IsForceUpdate() || UnityPlayerInvoke.IsAutoPath)
        {
        if (m_AutoSearch != null)
            m_AutoSearch.Update();
        }
        Utils.EndSample();
        
        Utils.BeginSample("_processInput.Update()");
        // Input processing has no UnityPlayerInvoke gate, so it runs on every ObjUpdate.
        IsForceUpdate();
        if (_processInput != null)
            _processInput.Update();
        Utils.EndSample();
        Utils.BeginSample("m_SoundManager.FixedUpdate()");
        if (IsForceUpdate() || UnityPlayerInvoke.IsSoundUpdate)
        {
        if (m_SoundManager != null)
            m_SoundManager.FixedUpdate();
        }
        Utils.EndSample();
        
        Utils.BeginSample("DelayOnItemDelete");
        if (IsForceUpdate() || UnityPlayerInvoke.DelayOnItemDel)
        {
        // Delayed red-point check: OnItemDelete sets a deadline 3 seconds ahead, and the first
        // frame past it resets the deadline to -1 and fires once. The deadline is consumed even
        // when the inner IsDelaItemDel flag is off; in that case that round fires nothing.
        if ((m_fDelayOnItemDel > 0) && (m_fDelayOnItemDel < Time.time))
        {
            m_fDelayOnItemDel = -1;
            if (IsForceUpdate() || UnityPlayerInvoke.IsDelaItemDel)
            {
            DelayOnItemDelete();
            }
        }
        }
        Utils.EndSample();
        

        Utils.BeginSample("DelayOnItemAdd");
        if (IsForceUpdate() || UnityPlayerInvoke.DelayOnItemAdd)
        {
        // Same debounce for item additions. For example, items added at 10 s and 12 s move the
        // deadline to 15 s, so the three events fire once, on the first frame after 15 s.
        if ((m_fDelayOnItemAdd > 0) && (m_fDelayOnItemAdd < Time.time))
        {
             m_fDelayOnItemAdd = -1;
            DelayOnItemAdd();
        }
        }
        Utils.EndSample();

        

        Utils.BeginSample("_MobaiCheck.Update()");
        if (IsForceUpdate() || UnityPlayerInvoke.MoBaiCheck)
        {
        if (_MobaiCheck != null)
            _MobaiCheck.Update();
        }
        Utils.EndSample();
        Utils.BeginSample("WuhunCheck.Update()");
        if (IsForceUpdate() || UnityPlayerInvoke.IsWuhunCheck)
        {
        if (WuhunCheck != null)
            WuhunCheck.Update();
        }
        Utils.EndSample();
    }

    /// <summary>
    /// The camera runs first, then the object and scene late updates and the object pool, each
    /// behind its flag. The skill red point, chat and card game updates below have no flag or null
    /// check, so PlayerDataPool and ChatManager must exist whenever LateUpdate runs.
    /// </summary>
    public void LateUpdate()
    {
        Utils.BeginSample("CameraLogic.Instance.DoLateUpdate()");
        if (IsForceUpdate() || UnityPlayerInvoke.IsCameraLateUpdate)
        {
        CameraLogic.Instance.DoLateUpdate();
        } Utils.EndSample();
        
        Utils.BeginSample("ObjManager.LateUpdateObj");
        if (IsForceUpdate() || UnityPlayerInvoke.ObjLateUpdate)
        {
        Singleton<ObjManager>.Instance.LateUpdateObj();
        }
        Utils.EndSample();
        
        Utils.BeginSample("m_ActiveScene.LateUpdate()");
        if (IsForceUpdate() || UnityPlayerInvoke.ActSceneLateUpdate)
        {
        if (m_ActiveScene != null)
            m_ActiveScene.LateUpdate();
        }
        Utils.EndSample();
        
        Utils.BeginSample("GameObjPool.Update");
        if (IsForceUpdate() || UnityPlayerInvoke.IsPoolUpdate)
        {
        Singleton<GameObjPool>.Instance.Update();
        }
        Utils.EndSample();

        Utils.BeginSample("SkillRedPointManager.Update()");
        gameManager.PlayerDataPool.SkillRedPointManager.Update();
        Utils.EndSample();

        Utils.BeginSample("ChatManager.Update()");
        gameManager.ChatManager.Update();
        Utils.EndSample();

        Utils.BeginSample("CardGameData.Update()");
        gameManager.PlayerDataPool.CardGameData.Update();
        Utils.EndSample();

        DotUtil.Inst.Update();
        // With the IsNewTiShen3 setting, 3D camera mode is switched off on any frame in which it
        // is found on.
        if (Utils.IsNewTiShen3() && CameraLogic.Is3DMode)
        {
            CameraLogic.Set3DMode(false);
        }
    }

    /// <summary>
    /// Releases unused objects held by ObjFactory and ComponentFactory. Nothing in this class calls
    /// it, so cleanup happens only when a caller asks for it.
    /// </summary>
    public void CheckAndCleanUnUseObj()
    {
        ObjFactory.ReleaseUnUseObj();
        ComponentFactory.ReleaseUnuseObj();
    }

    /// <summary>
    /// Ticks each cached effect by index and skips null slots.
    /// </summary>
    void CacheSceneEffectListUpdate()
    {
        if (m_CacheSceneEffectList != null)
        {
            for (int i = 0; i < m_CacheSceneEffectList.Count; ++i)
            {
                DymaticSceneEffect mEffect = m_CacheSceneEffectList[i];
                if (mEffect != null)
                {
                    mEffect.MyUpdate();
                }
            }
        }
    }

    /// <summary>
    /// Holds components ticked by ComponentsUpdate. AddComponentBase fills it and skips duplicates,
    /// and RemoveComponentBase is the only place entries leave it.
    /// </summary>
    List<ComponentBase> m_Components;

    void ComponentsUpdate()
    {
        if (m_Components != null)
        {
            for (int i = 0; i < m_Components.Count; ++i)
            {
                ComponentBase comp = m_Components[i];
                if (comp != null)
                {
                    comp.ProcessUpdate();
                }
            }
        }
    }

    /// <summary>
    /// Registers a component once and marks it IsObj; adding the same instance again does nothing.
    /// Awake creates the list, so calling this earlier throws.
    /// </summary>
    public void AddComponentBase<T>(T comp) where T : ComponentBase
    {
        if (!m_Components.Contains(comp))
        {
            m_Components.Add(comp);
            comp.IsObj = true;
        }
    }
    public void RemoveComponentBase<T>(T comp) where T : ComponentBase
    {
        m_Components.Remove(comp);
    }

    /// <summary>
    /// Clears player data and damage numbers and restores the camera scale to its starting 1.4. It
    /// also empties the NPC sound list, so NPC sounds can play again.
    /// </summary>
    public void PlayerStateChange()
    {
        gameManager.PlayerDataPool.CleanUp();
        DamageBoardManager.ClearDamageDictionary();

        m_CameraScale = 1.4f;
        ClearNPCSoundPlayedList();
    }

    /// <summary>
    /// Tear-down counterpart of OnSceneLoadEnd. The object manager is notified before the main
    /// player is marked as changing scene and cleared.
    /// </summary>
    public void BeforeChangeScene()
    {
        Singleton<ObjManager>.Instance.OnChaneScene();
        Obj_MainPlayer objMain = Singleton<ObjManager>.GetInstance().MainPlayer;
        if (objMain != null)
        {
            objMain.m_IsChangeScene = true;
            objMain.Clear();
        }
        // Scene group points, area items and damage numbers are dropped here, and OnSceneLoadEnd
        // rebuilds the first two for the next scene.
        gameManager.GroupPointsManager.ClearSceneGroupPoint();
        this.AreaItemManager.ClearAreaItem();
        DamageBoardManager.ClearDamageDictionary();
    }

    /// <summary>
    /// One-time setup that needs a host GameObject. It returns at once unless
    /// GlobeVar.s_FirstInitGame is true, and it does not clear that flag itself. It creates the
    /// managers that ObjUpdate null-checks, starts the network system and loads the NPC and
    /// other-player root prefabs.
    /// </summary>
    public void InitGame(GameObject gameObject)
    {
        if (!GlobeVar.s_FirstInitGame)
        {
            return;
        }
        m_SoundManager = new SoundManager();
        m_SoundManager.Awake();
        // From here on, the bridge reads volume through the sound manager's method.
        GfxLogicBrige.Instance.GetSoundVolume = m_SoundManager.GetSoundVolume;
        m_AutoSearch = new AutoSearch();
        m_MissionRobot = new MissionRobot();
        m_MissionRobot.Start();

        // PowerSavingModel is a Unity component added to the host object. The RunningScene setter
        // pushes scene wait times only once it exists.
        m_PowerSavingModel = gameObject.AddComponent<Games.LogicManager.PowerSavingModel>();

        m_frameCheck = new FrameCheck();
        m_frameCheck.Awake();

        NetworkSystem.Instance.Init();
        if (EnvUtils.IsUnity_Editor())
        {
            // In the editor, common-project log output is routed through ClientLog into
            // LogModule.DebugLog.
            LogForCommonProj.SetOutput(ClientLog);
        }

        GfxEventHandler.RegistEvent();

        // Each root is parented under the host and placed at local position (5000, 5000, 5000). A
        // failed load is logged and leaves that static prefab null.
        NpcRootPrefab = ResourceManager.InstantiateResource("Prefab/Logic/NPCRoot", "npcrootprefab") as GameObject;

        if (NpcRootPrefab != null)
        {
            NpcRootPrefab.transform.parent = gameObject.transform;
            NpcRootPrefab.transform.localPosition = new Vector3(5000f, 5000f, 5000f);
        }
        else
            LogModule.ErrorLog("NpcRootPrefab is null");

        OtherPlayerRootPrefab = ResourceManager.InstantiateResource("Prefab/Logic/OtherPlayerRoot", "otherplayerrootprefab") as GameObject;
        if (OtherPlayerRootPrefab != null)
        {
            OtherPlayerRootPrefab.transform.parent = gameObject.transform;
            OtherPlayerRootPrefab.transform.localPosition = new Vector3(5000f, 5000f, 5000f);
        }
        else
            LogModule.ErrorLog("OtherPlayerRootPrefab is null");
    }

    /// <summary>
    /// Startup init for common strings, game settings, colors and analyze logic. Reset repeats the
    /// last three for its new instances.
    /// </summary>
    public void InitManagerScript()
    {
        Utils.InitCommonStr();
        GameSettingManager.Init();
        m_ColorManager.InitColor();
        AnalyzeManager.InitLogics();
    }

    /// <summary>
    /// Startup init for the guide and FuncPer managers, also repeated by Reset.
    /// </summary>
    public void InitAfterLoadPublicTxt()
    {
        GuideManager.InitGuide();
        FuncPerManager.InitFuncPerManager();
    }

    private void ClientLog(string strLog)
    {
        LogModule.DebugLog(strLog);
    }

    /// <summary>
    /// Network shutdown comes first. The lost-data and collect-data tables are flushed only when
    /// their Utils switches are on, while ResTool always flushes.
    /// </summary>
    public void OnApplicationQuit()
    {
        NetworkSystem.Instance.Shutdown();
        LogToFile.DelAll();

        if (Utils.IsCollectLostData())
            ResourceManager.FlushLostDataTbToFile();

        if (Utils.IsCollectDataTb())
            ResourceManager.FlushCollectDataTypeTbToFile();
        ResTool.FlushResToFile();
    }
    public bool m_bIsOpenMainChatUI = false;

    /// <summary>
    /// Looks up the running scene's row. No row gives false, and scene ids 105 and 106 give false
    /// whatever their type; otherwise only types 2 and 4 give true. For example, a type-4 scene
    /// with id 200 gives true, while the same type with id 105 gives false.
    /// </summary>
    public bool CheckIsSceneCopyMap()
    {
        Tab_SceneClass preScene = DataInstance<Tab_SceneClass>.Instance.GetDataById(RunningScene);
        if (preScene == null)
        {
            return false;
        }

        if (preScene.SceneID == 105 || preScene.SceneID == 106)
        {
            return false;
        }

        if (preScene.Type == 2 || preScene.Type == 4)
        {
            return true;
        }

        return false;
    }

    public float RebateRate = 0.0f;
    public bool IsAutoCombat = false;

    /// <summary>
    /// Passes the value stored under EMD_GuaJiGameSet and the integer value of eType to
    /// BitOperator.GetBitFlag, so every setting type is read from that single stored value.
    /// </summary>
    public bool IsGuaJiOpen(EGuaJiGameSetType eType)
    {
        return BitOperator.GetBitFlag(MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_GuaJiGameSet), (int)eType);
    }
    /// <summary>
    /// Android only: lowers the render resolution by quality level (VeryHigh 1, High 0.9, Medium
    /// 0.8, Low 0.7; unknown levels stay at 1). The height is kept at 720 pixels or more but never
    /// above native. The native size is captured once, while m_OriginalHeight is still 0, so later
    /// calls scale from it and not from an already reduced size.
    /// </summary>
    public void setDesignContentScale()
    {
        //安卓开启
        if (EnvUtils.IsUNITY_ANDROID())
        {
            if(m_OriginalHeight == 0)
            {
                m_OriginalWidth = Screen.currentResolution.width;
                m_OriginalHeight = Screen.currentResolution.height;
            }

            float tScale = 1;
            switch ((JalvoLiaQualitySetting)PlayerPreferenceData.GameFrameQuality)
            {
                case JalvoLiaQualitySetting.VeryHigh:
                    tScale = 1;
                    break;
                case JalvoLiaQualitySetting.High:
                    tScale = 0.9f;
                    break;
                case JalvoLiaQualitySetting.Medium:
                    tScale = 0.8f;
                    break;
                case JalvoLiaQualitySetting.Low:
                    tScale = 0.7f;
                    break;
            }
            // The raw quality scale is compared with the last applied scale, which may have been
            // clamped. When clamping applied, every call recomputes and sets the resolution again.
            if(m_fScale != tScale)
            {
                //不能足够开最小分辨率强行开启最小分辨率的长度
                if (tScale * m_OriginalHeight < MinHeight)
                {
                    // A native height below 720 gives a ratio above 1, which is clamped to 1. A
                    // zero height gives infinity, also clamped, and the zero height then fails the
                    // size check below, so no resolution is set.
                    m_fScale = (float)MinHeight / (float)m_OriginalHeight;
                    if(m_fScale > 1)
                    {
                        m_fScale = 1;
                    }
                }
                else
                {
                    m_fScale = tScale;
                }

                int tWidth = (int)(m_OriginalWidth * m_fScale);
                int tHeight = (int)(m_OriginalHeight * m_fScale);
                if (tWidth > 0 && tHeight > 0)
                    Screen.SetResolution(tWidth, tHeight, true);
            }
        }
    }

    /// <summary>
    /// True while the editor's exit confirmation box is open. A second Escape in that state goes
    /// straight to ExitGame.
    /// </summary>
    private bool IsShowExtGameTip = false;
    //运行时检测按钮
    public bool throwex=false;
    public static int TipFrameCount = -1;

    /// <summary>
    /// Escape on Android and in the editor is handled as a priority chain that stops at the first
    /// match. The order is: tip UIs, chat-room shot panel, RunningScene-0 cases, chat settings
    /// panel, UI 75, then closing the current UI. Exiting comes only when nothing else applies.
    /// </summary>
    void OnApplicationBackClick()
    {
        if (Input.GetKeyDown(KeyCode.Equals))
        {
            throwex=true;
        }
        if (IsUNITY_ANDROID || IsUnity_Editor)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                // Tip UIs are closed only while the exit confirmation is not up; while it is up,
                // Escape skips this step.
                if (false == IsShowExtGameTip && UIManager.CheckIsHasTipUI())
                {
                    UIManager.CloseAllTipUI();
                    return;
                }
                if (true == GameManager.gameManager.PlayerDataPool.IsChatRoomShot)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_CloseChatPanel_Shot);
                    IsShowExtGameTip = false;
                    return;
                }

                int tempInt = UIManager.Instance().m_CurUIId;

                // While RunningScene is 0, extra cases keyed on the current UI id are checked
                // before the general handling.
                if (0 == GameManager.gameManager.RunningScene)
                {
                    if (31 == tempInt)
                    {
                        if (PlacardUI.inst != null && PlacardUI.inst.gameObject.activeSelf == true)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_ClosePlacard);
                            return;
                        }

                        if (true == LoginUI.IsShowSvrLst)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_CloseServerUI);
                            return;
                        }
                    }

                    // From UI 90, Escape resets the network, shows UI 31 and sets the avatar's
                    // hair and cloth ids to -1.
                    if (90 == tempInt)
                    {
                        NetworkSystem.Instance.Reset(true);
                        UIManager.ShowUI(31);
                        GameManager.gameManager.PlayerDataPool.AvatarData.EquipHairId = -1;
                        GameManager.gameManager.PlayerDataPool.AvatarData.EquipClothId = -1;
                        return;
                    }
                    if (468 == tempInt)
                    {
                        if(true == KneadFaceUILogic.IsShowingQualitySetPanel)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_CloseQualitySetPanel);
                            return;
                        }
                    }
                }

                if (true == MainChatUILogic.IsShowingChatingSetPanel)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_CloseChatingSetPanel);
                    return;
                }
                // With UI 75 current, Escape only clears the tip flag and does nothing else.
                if (75 == tempInt)
                {
                    IsShowExtGameTip = false;
                    return;
                }

                // Any other open UI except 31 is closed. UI 31 falls through to the exit step.
                if (31 != tempInt &&
                    null != UIManager.GetUIByUIInfo(tempInt))
                {
                    UIManager.CloseUI(tempInt);
                    IsShowExtGameTip = false;
                    return;
                }
                // The confirmation box appears only in the editor; OK exits and Cancel clears the
                // flag. On an Android build the chain reaches ExitGame directly.
                if (false == IsShowExtGameTip && true == IsUnity_Editor)
                {
                    MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(99999996), StrDictionary.GetClientDictionaryString(10446),
                        () => { ExitGame(); return; }, () => { IsShowExtGameTip = false; return; }, NGUIText.Alignment.Left);
                    IsShowExtGameTip = true;
                    return;
                }

                ExitGame();
            }
        }
    }

    /// <summary>
    /// The same two calls, the SdkEvent exit dot and ChanConnector.ExitGame, run whether or not
    /// RunningScene is 0.
    /// </summary>
    void ExitGame()
    {
        if (0 == GameManager.gameManager.RunningScene)
        {
            SdkEvent.Dot("EVENT_EXIT");
			ChanConnector.ExitGame();
		}
        else
        {
            SdkEvent.Dot("EVENT_EXIT");
			ChanConnector.ExitGame();
		}
    }

    public void QuitApp()
    {
        // Invokes the Android activity's quit method through AndroidFuction.
        AndroidFuction.CallUnityPlayerActivityMethod<string>("quit");
    }

    /// <summary>
    /// The network system is told about every pause change. On resume, setDesignContentScale runs
    /// again.
    /// </summary>
    public void OnApplicationPause(bool paused)
    {
        NetworkSystem.Instance.OnApplicationPause(paused);
        if (!paused)
        {
            setDesignContentScale();
        }
    }

    public PlayerData PlayerDataPool;

    /// <summary>
    /// Returns true while the copy scene is still cooling down, and when bShowMessageBox is set it
    /// also opens the paid clear box. A missing table row, a CoolDownTimeMDID of -1 or a stored
    /// value of 0 all give false.
    /// </summary>
    public bool IsCopySceneCD(int nCopySceneID, bool bShowMessageBox = true)
    {
        bool bResult = false;

        Tab_CopySceneLimit data = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(nCopySceneID);
        if (null != data)
        {
            DateTime curTime = ServerTimeHelper.GetCurDateTime();
            if (data.CoolDownTimeMDID == -1)
            {
                return false;
            }
            int missions = gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)data.CoolDownTimeMDID);
            if (missions != 0)
            {
                // The stored value packs month, day, hour, minute and second as MMDDhhmmss, and
                // the year is taken from the current time. For example, 1215103045 gives December
                // 15, 10:30:45. Digits that form an invalid date make the DateTime constructor
                // throw.
                int year = curTime.Year;
                int month = missions / 100000000;
                int day = (missions % 100000000) / 1000000;
                int hour = (missions % 1000000) / 10000;
                int minute = (missions % 10000) / 100;
                int second = missions % 100;
                DateTime cdTime = new DateTime(year, month, day, hour, minute, second);

                // Duration makes the gap absolute, so a stored time later than now is measured the
                // same way. Example: stored 10:30:45 today and now 10:35:45 give a 300 s gap; with
                // CoolDownTime 600 the result is true.
                TimeSpan cdSpan = curTime.Subtract(cdTime).Duration();
                double timeInterval = cdSpan.TotalSeconds;

                if (timeInterval < data.CoolDownTime)
                {
                    bResult = true;
                }
                else
                {
                    bResult = false;
                }
            }
            else
            {
                bResult = false;
            }

            if (bResult & bShowMessageBox)
                ClearCDBtnOnClick(nCopySceneID);
        }

        return bResult;
    }

    /// <summary>
    /// Opens an OK/Cancel box built from dictionary string 24008 and the value 50. The copy scene
    /// id is passed as the box parameter and reaches DoClearCD on OK.
    /// </summary>
    private void ClearCDBtnOnClick(int nCopySceneID)
    {
        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(24008, 50), null,
            DoClearCD, null, nCopySceneID, null, NGUIText.Alignment.Center);
    }

    /// <summary>
    /// Checks locally that 50 bound yuanbao can be spent before asking the server to clear the
    /// cool-down. The id comes back as an object and is parsed from its string form. Without the
    /// money, only tip 3103 is shown and nothing is sent.
    /// </summary>
    private void DoClearCD(object vParam)
    {
        if (gameManager.PlayerDataPool.Money.CanDelMoney(MONEYTYPE.MONEYTYPE_BindYuanBao, 50))
        {
            int nCopySceneID = int.Parse(vParam.ToString());

            CG_ClearCopySceneCD_Ask vCd = new CG_ClearCopySceneCD_Ask();
            vCd.CopySceneId = nCopySceneID;
            NetworkSystem.Instance.SendMessage(vCd);
        }
        else
        {
            MessageTipManager.ShowTips(3103);
        }
    }

    /// <summary>
    /// Sizes the shared FakeTexture render target from the quality value: 0 and 1 use 1800x1800, 2
    /// uses 1200x1200, and other values keep the current texture. iOS devices outside the editor
    /// with 1300 MB of memory or less are forced to 2.
    /// </summary>
    public void ResetRenderTexture(int nQuality)
    {
        if(EnvUtils.IsUNITY_IOS() && !EnvUtils.IsUnity_Editor() && SystemInfo.systemMemorySize <= 1300)
        {
            nQuality = 2;
        }
      
        // The old texture is captured before the switch so UI textures still showing it can be
        // found and pointed at the replacement.
        RenderTexture tSrcRenderTexture = FakeTexture;
        bool tIsNeedUpdateReference = false;
        switch (nQuality)
        {
          
            case 0:
            case 1:
                // A first creation sets no reference-update flag, and a texture already 1800 wide
                // is kept as is.
                if(null == FakeTexture)
                {
                    FakeTexture = new RenderTexture(1800, 1800, 16);
                    break;
                }
                if (FakeTexture.width == 1800)
                {
                    break;
                }
                FakeTexture.Release();
                UnityEngine.Object.Destroy(FakeTexture);
                FakeTexture = new RenderTexture(1800, 1800, 16);
                tIsNeedUpdateReference = true;
                break;
            case 2:
            
                if (null == FakeTexture)
                {
                    tSrcRenderTexture = FakeTexture;
                    UnityEngine.Object.Destroy(FakeTexture);
                    FakeTexture = new RenderTexture(1200, 1200, 16);
                    break;
                }
                // Only a texture of a different width is released, destroyed and replaced, and
                // only that case triggers the UI reference update.
                if (FakeTexture.width != 1200)
                {
                    tSrcRenderTexture = FakeTexture;
                    FakeTexture.Release();
                    UnityEngine.Object.Destroy(FakeTexture);
                    FakeTexture = new RenderTexture(1200, 1200, 16);
                    tIsNeedUpdateReference = true;
                }
         
                break;
        }

        // Both fake-object cameras are re-targeted on every call, even when the texture was not
        // replaced.
        if(null != ActiveScene)
        {
            if(null != ActiveScene.FakeObjRoot)
            {
                Camera tFakeCamera = ActiveScene.FakeObjRoot.GetComponent<Camera>();
                if(null != tFakeCamera)
                {
                    tFakeCamera.targetTexture = FakeTexture;
                }
            }
            if(null != ActiveScene.TeamFakeObjRoot)
            {
                Camera tFakeCamera = ActiveScene.TeamFakeObjRoot.GetComponent<Camera>();
                if (null != tFakeCamera)
                {
                    tFakeCamera.targetTexture = FakeTexture;
                }
            }
        }

        // Only UITextures under the first UIRoot are searched. Matches on the old texture are
        // gathered first, then switched to the new texture in a second pass.
        if (tIsNeedUpdateReference)
        {
            //更新引用到了 FakeTexture的图片
            List<UITexture> tList = new List<UITexture>();
            UITexture[] tUITextures = UIRoot.list[0].transform.GetComponentsInChildren<UITexture>();
            for (int i = 0; i < tUITextures.Length; i++)
            {
                if(tUITextures[i].mainTexture == tSrcRenderTexture)
                    tList.Add(tUITextures[i]);
            }
            for (int i = 0; i < tList.Count; i++)
            {
                tList[i].mainTexture = FakeTexture;
            } 
        }
     
    }

    public RenderTexture FakeTexture = null;

    /// <summary>
    /// Plays sound effect 22003 at volume 1. The sound manager comes from InitGame, so this needs
    /// InitGame to have run.
    /// </summary>
    public static void ChangeUIPanelSoundEffect()
    {
        gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
    }

    /// <summary>
    /// Creates the checker once and re-runs Init on every call. ObjUpdate ticks it once it exists.
    /// </summary>
    public void CreateKingCheckObj()
    {
        if (_MobaiCheck == null)
            _MobaiCheck = new CheckDistanceKingMoBai();
        _MobaiCheck.Init();
    }

    /// <summary>
    /// Same create-once, init-every-call pattern as CreateKingCheckObj, for the checker that
    /// ObjUpdate ticks through WuhunCheck.
    /// </summary>
    public void CreateWuhunCheckObj()
    {
        if (WuhunCheck == null)
            WuhunCheck = new WuHunCheckDistance();
        WuhunCheck.Init();
    }

    /// <summary>
    /// Builds the effect from half the player model's height to three fifths of the king model's
    /// height. For model heights 2 and 2.5, that is y + 1.0 and y + 1.5. Any missing object or
    /// table row makes the call do nothing.
    /// </summary>
    public void KingMoBaiEffect(int nPlayerObj, int nKingObj, EKingMoBaiType eType)
    {
        Vector3 vStartPos;
        Vector3 vEndPos;

        Obj_Character objPlayer = Singleton<ObjManager>.Instance.FindObjCharacterInScene(nPlayerObj);
        Obj_Character objKing = Singleton<ObjManager>.Instance.FindObjCharacterInScene(nKingObj);

        if (objPlayer != null && objKing != null)
        {
            Tab_RoleBaseAttr pkHeroAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(objPlayer.BaseAttr.RoleBaseID);
            Tab_RoleBaseAttr pkKingAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(objKing.BaseAttr.RoleBaseID);

            if (null != pkHeroAttr && null != pkKingAttr)
            {
                Tab_CharModel pkHeroModelAttr = DataInstance<Tab_CharModel>.Instance.GetDataById(pkHeroAttr.CharModelID);
                Tab_CharModel pkKingModelAttr = DataInstance<Tab_CharModel>.Instance.GetDataById(pkKingAttr.CharModelID);

                if (null != pkHeroModelAttr && null != pkKingModelAttr)
                {
                    Vector3 vHeroPos = objPlayer.ObjTransform.position;
                    Vector3 vKingPos = objKing.ObjTransform.position;
                    float fHeight = 0.0f;
                    fHeight = pkHeroModelAttr.ModelHeight * 1f/2f;
                    vStartPos = new Vector3(vHeroPos.x, vHeroPos.y + fHeight, vHeroPos.z);
                        fHeight = pkKingModelAttr.ModelHeight * 3f / 5f;
                    vEndPos = new Vector3(vKingPos.x, vKingPos.y + fHeight, vKingPos.z);
                    // Start and end positions are captured in the closure now, so the loaded
                    // effect uses them even if either character has moved by the time the prefab
                    // arrives.
                    m_ABManager.AddLoadTask(new PrefabLoadTask("Prefab/Effect/WSPlayer/WSPublic/MoBaiEffectItem", (GameObject instGo, object p1, object p2, object p3) =>
                    {
                        MoBaiEffectItem pkNodeEff = ComponentFactory.Inst.CheckAndCreateComponent<MoBaiEffectItem>(instGo);
                        pkNodeEff.InitEffect(vStartPos, vEndPos, nKingObj, (int)eType);
                    }, UnityInvoke.Instance.gameObject));
                }
            }
        }
    }

    /// <summary>
    /// Shows and re-roots every cached effect whose table id is in the list. The list is then
    /// handed back to MyListPool, so callers take it from the pool and must not touch it after the
    /// call.
    /// </summary>
    public void ShowSceneEffect(List<int> nEffectIds)
    {
        if (nEffectIds != null && nEffectIds.Count > 0)
        {
            for (int i = 0; i < nEffectIds.Count; ++i)
            {
                int mId = nEffectIds[i];
                for (int j = 0; j < m_CacheSceneEffectList.Count; ++j)
                {
                    DymaticSceneEffect mSE = m_CacheSceneEffectList[j];
                    if (mId == mSE.GetTabId())
                    {
                        mSE.SetDefaultShow(true);
                        mSE.ResetBossRoot(true);
                    }
                }
            }
        }
        MyListPool<int>.Recycle(nEffectIds);
    }

    /// <summary>
    /// Removes every cached effect whose table id is listed. Unlike ShowSceneEffect, it does not
    /// recycle the list, so the caller keeps it.
    /// </summary>
    public void RemoveSceneEffect(List<int> nEffectIds)
    {
        if (nEffectIds != null && nEffectIds.Count > 0)
        {
            for (int i = 0; i < nEffectIds.Count; ++i)
            {
                int mId = nEffectIds[i];
                for (int j = 0; j < m_CacheSceneEffectList.Count; ++j)
                {
                    DymaticSceneEffect mSE = m_CacheSceneEffectList[j];
                    if (mId == mSE.GetTabId())
                    {
                        mSE.RemoveEffect();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Only cached effects with table id 1000000 are updated.
    /// </summary>
    public void ShowChiJiSceneEffect()
    {
        for (int j = 0; j < m_CacheSceneEffectList.Count; ++j)
        {
            DymaticSceneEffect mSE = m_CacheSceneEffectList[j];
            if (1000000 == mSE.GetTabId())
            {
                mSE.UpdateChiJiEffectAnQuanQu();
            }
        }
    }

    /// <summary>
    /// Shows tip 24041 only when the main player is in a copy scene. MainPlayer must be non-null.
    /// </summary>
    public static void AutoFindWayFailedTip()
    {
        Games.LogicObj.Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer.GetCurrentSceneType() == GameDefine_Globe.SCENE_TYPE.SCENETYPE_COPYSCENE)
        {
            MessageTipManager.ShowTips(24041);
        }
    }
    public SoundManager m_SoundManager = null;
    private CameraEffectManager m_CameraEffectManager;
    private ProjectorManager m_ProjectorManager = null;
    /// <summary>
    /// 设置玩家阴影管理器
    /// </summary>
    /// <param name="vManager"></param>
    public void SetProjectManager(ProjectorManager vManager)
    {
        m_ProjectorManager = vManager;
    }

    /// <summary>
    ///镜头特效
    /// </summary>
    /// <param name="nId"></param>
    public void ShowCameraEffect(int nId)
    {
        Garrevex.Tab_CameraEffect tCameraEffect = DataInstance<Tab_CameraEffect>.Instance.GetDataById(nId);
        if (tCameraEffect == null)
        {
            return;
        }

        m_CameraEffectManager.Show(tCameraEffect.Type, tCameraEffect.ParamList);
    }
    /// <summary>
    /// Only the row's Type is passed on, so hiding depends on the effect type alone.
    /// </summary>
    public void HideCameraEffect(int nId)
    {
        Tab_CameraEffect tCameraEffect = DataInstance<Tab_CameraEffect>.Instance.GetDataById(nId);
        if (tCameraEffect == null)
        {
            return;
        }
        m_CameraEffectManager.Hide(tCameraEffect.Type);
    }

    public void CheckUpdate(string nVersion)
    {
        if (string.IsNullOrEmpty(nVersion))
        {
            return;
        }
        string[] tServerVs = { nVersion };
        string[] myVs = GfxLogicBrige.Instance.GameVersion.Split('.');
        int tMyLastVInt = 3;
        if (tMyLastVInt < myVs.Length && int.Parse(tServerVs[0]) > int.Parse(myVs[tMyLastVInt]))
        {
            if (false == this.FuncEventManager.IsContainsCurList((int)EFuncEvent.Event_CheckUpdate))
            {
                this.FuncEventManager.AddCacheEventQueue((int)EFuncEvent.Event_CheckUpdate);
            }
        }
    }

    /// <summary>
    /// Rebuilds the per-scene state that BeforeChangeScene cleared, preloads damage boards, starts
    /// the weather and shows the fixed scene effect for scene 112.
    /// </summary>
    public void OnSceneLoadEnd()
    {
        m_GroupPointsManager.InitSceneGroupPoints();
        m_AreaItemManager.InitSceneAreaItem();
        DamageBoardManager.PreloadDamageBoard();
        m_WeatherManager.Init();
        LoadSceneEffect();
    }



    /// <summary>
    /// The bridge is updated only on a real change, while the local flag is always assigned.
    /// </summary>
    public void SetAutocombat(bool bFlag)
    {
        if (bFlag != IsAutoCombat)
        {
            GfxLogicBrige.Instance.IsAutocombat = bFlag;
        }

        IsAutoCombat = bFlag;
    }

    /// <summary>
    /// Builds the sprite name from the school and sex numbers; for example, menPai 3 and sex 1 give
    /// touxiang_icon_3_01. A null sprite is skipped.
    /// </summary>
    public void SetHeadIcon(UISprite headIcon, int menPai, int sex)
    {
        if (headIcon != null)
        {
            StringBuilder tBuilder = MyStrBuilder.Get();
            tBuilder.Append("touxiang_icon_");
            tBuilder.Append(menPai.ToString());
            tBuilder.Append("_0");
            tBuilder.Append(sex.ToString());
            string str = tBuilder.ToString();
            MyStrBuilder.Recycle(tBuilder);
            headIcon.spriteName = str;
        }
    }
    /// <summary>
    /// Same name as SetHeadIcon with _hui appended, for example touxiang_icon_3_01_hui.
    /// </summary>
    public void SetHeadIconHui(UISprite headIcon, int menPai, int sex)
    {
        if (headIcon != null)
        {
            StringBuilder tBuilder = MyStrBuilder.Get();
            tBuilder.Append("touxiang_icon_");
            tBuilder.Append(menPai.ToString());
            tBuilder.Append("_0");
            tBuilder.Append(sex.ToString());
            tBuilder.Append("_hui");
            string str = tBuilder.ToString();
            MyStrBuilder.Recycle(tBuilder);
            headIcon.spriteName = str;
        }
    }


    /// <summary>
    /// 释放触屏
    /// </summary>
    public void ReleaseTouch()
    {
        _processInput.ReleaseTouch();
    }

    /// <summary>
    /// Drops entries that are null or have lost their GameObject and removes them from
    /// ComponentFactory. The i-- makes the loop revisit the index that RemoveAt just shifted into.
    /// </summary>
    public void CheckCombineSmrMgrList()
    {
        if (m_CombineSmrMgrList != null)
        {
            for (int i = 0; i < m_CombineSmrMgrList.Count; ++i)
            {
                if (m_CombineSmrMgrList[i] == null || m_CombineSmrMgrList[i].gameObject == null)
                {
                    ComponentFactory.Inst.RemoveComponent(m_CombineSmrMgrList[i]);
                    m_CombineSmrMgrList.RemoveAt(i);
                    i--;
                }
            }
        }

    }
    /// <summary>
    /// A null argument is ignored, and a manager without a GameObject is removed from
    /// ComponentFactory instead of being added. Otherwise the list is pruned and the manager is
    /// added once.
    /// </summary>
    public void AddCombineSmrMgrList(CombineSmrMgr csm)
    {
        if (csm == null)
        {
            return;
        }
        if (csm.gameObject == null)
        {
            ComponentFactory.Inst.RemoveComponent(csm);
            return;
        }
        if (m_CombineSmrMgrList == null)
        {
            m_CombineSmrMgrList = new List<CombineSmrMgr>();
        }
        CheckCombineSmrMgrList();
        if (!m_CombineSmrMgrList.Contains(csm))
        {
            CheckCombineSmrMgrList();
            m_CombineSmrMgrList.Add(csm);
        }
    }
    private float m_fDelayOnItemDel = -1;
    private float m_fDelayOnItemAdd = -1;
   
   
    /// <summary>
    /// Each call moves the deadline to 3 seconds from now, so a burst of deletions collapses into
    /// one red-point check in ObjUpdate.
    /// </summary>
    public void OnItemDelete()
    {
        m_fDelayOnItemDel = Time.time + 3f;
    }
    public void DelayOnItemDelete()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
    public void OnItemAdd()
    {
        m_fDelayOnItemAdd = Time.time + 3f;
    }
    public void DelayOnItemAdd()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShouHuInfo);
        CEventManager.Instance.FireEvent(EEventType.Event_BlessingRoleRed);
    }

    /// <summary>
    /// Starts at 1.4, the same value PlayerStateChange restores.
    /// </summary>
    private float m_CameraScale = 1.4f;

    /// <summary>
    /// Sets the billboard camera and its height offset above the bound object. The main player, or
    /// any jump-bridge board, adds mount and fly board heights to DeltaHeight. Without a main
    /// player or bound object, the method stops after the camera step.
    /// </summary>
    public void BillSetAttr(BillBoard bill)
    {
        if (gameManager.ActiveScene.MainCamera != null)
        {
            bill.MainCarmra = gameManager.ActiveScene.MainCamera;
        }

        Games.LogicObj.Obj_MainPlayer objMain = Singleton<ObjManager>.Instance.MainPlayer;
        if (objMain == null)
        {
            return;
        }
        if (bill.m_BindObj == null)
        {
            return;
        }
        if (bill.m_BindObj == objMain.gameObject || bill.IsJumpBridge)
        {
            bill.fDeltaHeight = objMain.DeltaHeight + objMain.GetMountNameBoardHeight() + objMain.GetFlyNameBoardHeight();
        }
        else
        {
            // Other objects are tried in a fixed order: NPC, other player (also adding mount and
            // fly heights), group point, Obj_StarSoul, Obj_MaiDianStarSoul, war pet, then
            // Obj_XingHun. The first match wins, and no match leaves fDeltaHeight unchanged.
            Obj_NPC objNPC = ObjFactory.Inst.GetComponent<Obj_NPC>(bill.m_BindObj);
            if (null != objNPC)
            {
                bill.fDeltaHeight = objNPC.DeltaHeight;
                return;
            }
            Obj_OtherPlayer pkOther = ObjFactory.Inst.GetComponent<Obj_OtherPlayer>(bill.m_BindObj);
            if (pkOther != null)
            {
                bill.fDeltaHeight = pkOther.DeltaHeight + pkOther.GetMountNameBoardHeight() + pkOther.GetFlyNameBoardHeight();
                return;
            }
            Obj_GroupPoint pkPoint = ObjFactory.Inst.GetComponent<Obj_GroupPoint>(bill.m_BindObj);
            if (pkPoint != null)
            {
                bill.fDeltaHeight = pkPoint.GetDeltaHeight();
                return;
            }

            //星魂大陆自己星魂怪
            Obj_StarSoul pkStarSoul = ComponentFactory.Inst.GetComponent<Obj_StarSoul>(bill.m_BindObj);
            if (pkStarSoul != null)
            {
                bill.fDeltaHeight = pkStarSoul.GetDeltaHeight();
                return;
            }
            //星魂大陆别人星魂怪
            Obj_MaiDianStarSoul pkMaiDianStarSoul = ComponentFactory.Inst.GetComponent<Obj_MaiDianStarSoul>(bill.m_BindObj);
            if (pkMaiDianStarSoul != null)
            {
                bill.fDeltaHeight = pkMaiDianStarSoul.GetDeltaHeight();
                return;
            }
            //战宠
            Obj_WarPet pkWarPet = ComponentFactory.Inst.GetComponent<Obj_WarPet>(bill.m_BindObj);
            if (pkWarPet != null)
            {
                bill.fDeltaHeight = pkWarPet.GetDeltaHeight();
                return;
            }

            //星魂
            Obj_XingHun pkXingHun = ComponentFactory.Inst.GetComponent<Obj_XingHun>(bill.m_BindObj);
            if (pkXingHun != null)
            {
                bill.fDeltaHeight = pkXingHun.GetDeltaHeight();
            }
        }
    }

    /// <summary>
    /// In scene 112 only, shows effect 800124 through a pooled list that ShowSceneEffect recycles.
    /// </summary>
    private void LoadSceneEffect()
    {
        if (112 == GameManager.gameManager.RunningScene)
        {
            List<int> tEffectIdList = MyListPool<int>.Get();
            tEffectIdList.Add(800124);
            ShowSceneEffect(tEffectIdList);
        }
    }
    /// <summary>
    /// In scene 112 only, removes effects 800124 and 800120 through 800122. RemoveSceneEffect does
    /// not recycle this pooled list.
    /// </summary>
    public void UnLoadSceneEffect()
    {
        if (112 == GameManager.gameManager.RunningScene)
        {
            List<int> tEffectIdList = MyListPool<int>.Get();
            tEffectIdList.Add(800124);
            tEffectIdList.Add(800120);
            tEffectIdList.Add(800121);
            tEffectIdList.Add(800122);
            RemoveSceneEffect(tEffectIdList);
        }
    }
    /// <summary>
    /// Fires the UI light event, then switches the profile with the same flag.
    /// </summary>
    public static void SwitchUILight(bool statues)
    {
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.GET_SWITCHUILIGHT, statues);
        SwitchProfile(statues);
    }
    /// <summary>
    /// Does nothing before Awake, without a settings manager, or while RunningScene is 0. Otherwise
    /// it fires the profile event and refreshes bloom.
    /// </summary>
    public static void SwitchProfile(bool useNpcProfile)
    {
        if (gameManager != null)
        {
            if (gameManager.GameSettingManager != null)
            {
                if (gameManager.RunningScene == 0)
                {
                    return;
                }
                GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.GET_SWITCHPROFILE, useNpcProfile);
                gameManager.GameSettingManager.UpdateBloomStatus();
            }
        }
    }

    /// <summary>
    /// Loads the ground click effect under ownerObj only while GuestureHandler has none. The loaded
    /// instance is deactivated and stored as clickEffect_last, which makes later calls return
    /// early.
    /// </summary>
    public void LoadGroundOnCLick(GameObject ownerObj)
    {
        if (null == GuestureHandler.instance)
        {
            Debug.LogError("LoadGroundOnCLick  GuestureHandler.instance Is Null");
            return;
        }
        if (null != GuestureHandler.instance.clickEffect_last)
        {
            return;
        }
        gameManager.ABManager.AddLoadTask(new PrefabLoadTask
                    ("Prefab/Effect/WSPlayer/WSPublic/WS_efx_groundOnClick", (instGo, p1, p2, p4) =>
                    {
                        if (instGo.activeSelf == true)
                        {
                            instGo.SetActive(false);
                        }
                        GuestureHandler.instance.clickEffect_last = instGo;
                    }, ownerObj));
    }
    /// <summary>
    /// Returns false when the list does not exist. The list is created in Awake and Reset.
    /// </summary>
    public bool IsNPCSoundPlayed(int nRoleBaseID)
    {
        if (m_NPCSoundPlayedList != null)
        {
            return m_NPCSoundPlayedList.Contains(nRoleBaseID);
        }
        return false;
    }

    /// <summary>
    /// Adds the id once and ignores repeats, so IsNPCSoundPlayed stays true for it until the list
    /// is cleared.
    /// </summary>
    public void SetNPCSoundPlayed(int nRoleBaseID)
    {
        if (m_NPCSoundPlayedList != null)
        {
            if (!m_NPCSoundPlayedList.Contains(nRoleBaseID))
            {
                m_NPCSoundPlayedList.Add(nRoleBaseID);
            }
        }
    }

    public void ClearNPCSoundPlayedList()
    {
        if (m_NPCSoundPlayedList != null)
        {
            m_NPCSoundPlayedList.Clear();
        }
    }
}
