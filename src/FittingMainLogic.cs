/*
 * Runs the avatar fitting screen. On Awake it binds its widgets, groups Tab_FittingBase rows into
 * per-type FittingNode lists and fills the avatar level display. FittingManager holds the state
 * shared with the other fitting panels: current node, type, view status, dye type and preview
 * model. Type clicks and view switches set that state, then rebuild either the item grid
 * (FittingItemSelect) or the dye panel (FittingDyeLogic). The save buttons check the pending
 * change and send CG_SetAvatar_Ask, and the decompose panel sends the GUIDs of the chosen backpack
 * items. Handlers registered in OnEnable refresh equip flags and start a per-frame experience bar
 * animation, while position tweens slide the panels aside for the photo view and back.
 */
using Games.Item;
using Games.LogicObj;
using Garrevex;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FittingMainLogic : ComponentBase
{
    /// <summary>
    /// Fitting nodes grouped by EFittingType, built once in InitFittingDict. A type gets a key only
    /// if at least one visible row of it exists. SetFittingViewStatus and UpdateFittingView index
    /// this dictionary directly, so FittingManager.CurrentFittingType must be one of its keys when
    /// they run.
    /// </summary>
    private Dictionary<EFittingType, List<FittingNode>> m_FittingData = new Dictionary<EFittingType, List<FittingNode>>();
    private FittingTypeSelect m_FittingTypeSelect;
    private FittingItemSelect m_FittingItemSelect;
    private FittingDyeLogic m_FittingDyeLogic;
    private AvatarSaveTipLogic m_AvatarSaveTipLogic;
    private FittingDesc m_FittingDesc;

    /// <summary>
    /// Read through FittingManager on every access rather than cached, so it always refers to
    /// whatever preview model the manager currently holds.
    /// </summary>
    private Games.FakeObject.FakeObject m_Fakeobj => FittingManager.Instance.Fakeobj;

    private AvatarData AvatarData => GameManager.gameManager.PlayerDataPool.AvatarData;

    private Obj_MainPlayer vMainPlayer => ObjManager.Instance.MainPlayer;

    /// <summary>
    /// Tween of the right-hand panel; its from/to endpoints are captured into FromPos and ToPos by
    /// InitRightPanelTween.
    /// </summary>
    private TweenPosition m_Tween;
    private UISprite m_Arrow;
    private GameObject m_RightPanel;
    /// <summary>
    /// Shown when the right panel is collapsed (ChangeArrowVer) and hidden when it is open
    /// (ChangeArrowHor).
    /// </summary>
    private GameObject m_Mask;
    /// <summary>
    /// The selected node lives in FittingManager; InitFittingDict may replace it with the matching
    /// node it builds, so the selection refers to an entry of m_FittingData.
    /// </summary>
    public FittingNode CurrentFittingNode => FittingManager.Instance.CurrentFittingNode;
    /// <summary>
    /// Duration in seconds of the panel tweens, and also the wait between the main-panel tweens and
    /// the photo-panel tweens in the two switch coroutines.
    /// </summary>
    private const float fduration = 0.4f;

    /// <summary>
    /// Top-left level, experience and combat widgets, which show the animated m_OldLevel/m_OldExp
    /// values rather than AvatarData directly.
    /// </summary>
    private UILabel m_AvatarLevelLabel;
    private UIProgressBar m_AvatarExpBar;
    private UILabel m_AvatarExpLabel;
    private UILabel m_CombatValue;
    /// <summary>
    /// Experience per second added by the bar animation, set to twice the current level's
    /// requirement. Filling one level therefore takes about half a second, for example a level
    /// needing 200 fills at 400 per second.
    /// </summary>
    private float m_AddExpSpeed;
    /// <summary>
    /// Level and experience currently displayed. The animation moves them up toward AvatarData, and
    /// InitAvatarLevelPanel snaps them to it.
    /// </summary>
    private int m_OldLevel;
    private int m_OldExp;
    /// <summary>
    /// Level-up table row for m_OldLevel, used as the requirement while the animation runs.
    /// </summary>
    private Tab_PlayerSkinLevelUp m_LevelUpdata;
    /// <summary>
    /// Gate for UpdateExpEffect. OnLevelUp sets it and InitAvatarLevelPanel clears it.
    /// </summary>
    private bool m_IsShowExpEffect;
    private GameObject m_LevelUpExpEffect;

    /// <summary>
    /// Centre level-up panel widgets, filled by SetLevelUpPanel from the real AvatarData values
    /// rather than the animated ones.
    /// </summary>
    private GameObject LevelUpPanel;
    private GameObject LevelUpRedPoint;
    private UILabel LevelLabel;
    private UIProgressBar LevelExpBar;
    private UISprite LevelExpSp;
    private Transform LevelExpEffectParent;
    private UILabel LevelExpLabel;
    /// <summary>
    /// Three fixed attribute rows. Row i shows table attribute i, and LevelNextAttrList holds the
    /// matching rows for the next level's increase.
    /// </summary>
    private Transform[] LevelCurAttrList;
    private Transform LevelCurAttrPanel;
    private Transform[] LevelNextAttrList;
    private GameObject LevelNextAttrPanel;
    private UILabel LevelDesc;
    private GameObject LevelUpPanelButtons;
    private GameObject LevelUpPanelMaxSp;
    /// <summary>
    /// Local x used for the current-attribute column at max level, when the next-level column is
    /// hidden.
    /// </summary>
    private float MaxLevelUpOffsetX = -40f;

    private GameObject DecomposeRedPoint;
    private GameObject DecomposePanel;
    private UIGrid DecomposeList;
    private Transform DecomposeListTr;
    private UIScrollView DecomposeScrollView;
    private GameObject DecomposeItemPrefab;
    /// <summary>
    /// Minimum number of slots in the decompose grid. InitDecomposePanel pre-creates this many, and
    /// ShowDecomposePanel grows the count and rounds it up to a multiple of five.
    /// </summary>
    private int DecomposeDefaultCount = 50;
    private UILabel DecomposeDesc;
    private UILabel DecomposeExp;
    /// <summary>
    /// Items currently marked for decomposition. Their GUIDs are sent by OnDecomposeBtnClick and
    /// their values feed the experience preview; Contains checks keep each item in it at most once.
    /// </summary>
    private List<CItem> DecomposeItemList = new List<CItem>();
    /// <summary>
    /// Guards InitDecomposePanel so slot creation and naming happen only on the first open.
    /// </summary>
    private bool initDecomposePanel;
    private GameObject DecomposeEffectPrefab;
    private GameObject DecomposeEffect;
    private Transform DecomposeEffectParent;

    /// <summary>
    /// Current strength of the item change effect. It starts at OutPower and is damped to zero by
    /// UpdateChangeEffect; using the constant declared below is valid because OutPower is a
    /// compile-time const.
    /// </summary>
    private float m_fOutPower = OutPower;
    private const float OutPower = 60f;
    /// <summary>
    /// Velocity state that Mathf.SmoothDamp carries from frame to frame; it must persist between
    /// calls for the damping to be smooth.
    /// </summary>
    private float m_fVel = 0f;
    /// <summary>
    /// Set by ChangeItemSelect for cloth, hair and weapon changes. UpdateChangeEffect runs only
    /// while both this and FittingManager.bChangeEffect are true.
    /// </summary>
    private bool bChangeEffect = false;
    /// <summary>
    /// Renderer list passed to FittingTool.PlayChangeEffect each frame. ResetChangeEffect writes
    /// OutPower 0 to every non-null entry and empties it, and ChangeItemSelect empties it when a
    /// new effect starts.
    /// </summary>
    private List<Renderer> m_Renders = new List<Renderer>();

    private GameObject RideMountBtn;
    private GameObject UnRideMountBtn;
    private GameObject FitPanel;
    private GameObject m_rongYaoAwakeRedPoint;
    private UIButton m_KneadFaceBtn;
    private GameObject m_AllSelectSp;
    /// <summary>
    /// State of the select-all toggle in the decompose panel, mirrored by m_AllSelectSp.
    /// </summary>
    private bool m_isAllSelect = false;
    private UICommonTitle m_ComTitle;
    private FreeViewCameraLogic m_PhotoEffectPanel;

    /// <summary>
    /// The order matters. InitAttr binds every widget before anything reads one, and
    /// InitFittingDict fills m_FittingData before the type selector receives this instance.
    /// OnEnable and Start are called directly at the end, so event registration, the view coroutine
    /// and the tween setup run only after initialisation. A FRAME update timer is requested last,
    /// after every field Update reads has been assigned.
    /// </summary>
    public override void Awake()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_CloseBigSkilEffect);

        InitAttr();
        FittingManager.Instance.InitParams();
        GameManager.gameManager.PlayerDataPool.AvatarData.AddUnGetAvatar();
        FittingManager.Instance.RefreshTryIds();
        InitFittingDict();
        m_FittingTypeSelect.Init(this);
        InitAvatarLevelPanel();

        // A single effect instance is created under its parent and kept hidden. OnLevelUp turns it
        // off and on again to replay it after a decomposition.
        DecomposeEffect = Instantiate(DecomposeEffectPrefab, DecomposeEffectParent);
        DecomposeEffect.SetActive(false);

        // The screen starts in normal fitting mode; the photo panel is only shown by
        // OnCameraShotOnClick.
        m_FitMainPanel.SetActive(true);
        m_PhotoEffectPanel.gameObject.SetActive(false);
        ResetRedPoint();
        OnEnable();
        Start();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Binds widgets by fixed hierarchy paths. If a node is renamed, transform.Find returns null
    /// and the following GetComponent or gameObject access throws. InitAttribute is called last
    /// because it registers a click on m_Arrow, which is resolved here.
    /// </summary>
    private void InitAttr()
    {
        m_FittingTypeSelect = CheckAndAddComp<FittingTypeSelect>(transform.Find("FitPanel/Left/LeftUE/TypeSelect").gameObject);
        m_FittingDesc = CheckAndAddComp<FittingDesc>(transform.Find("FitPanel/Right/UE/RightPanel/FitPanel/FittingDesc").gameObject);
        // Gives the description panel a back reference to this logic before anything initialises
        // it with a node.
        m_FittingDesc.InitMainLogic(this);
        m_FittingItemSelect = CheckAndAddComp<FittingItemSelect>(transform.Find("FitPanel/Right/UE/RightPanel/FitPanel/SelectPanel").gameObject);
        m_FittingDyeLogic = CheckAndAddComp<FittingDyeLogic>(transform.Find("FitPanel/Right/UE/RightPanel/DyePanel").gameObject);
        m_Tween = transform.Find("FitPanel/Right/UE").GetComponent<TweenPosition>();
        m_Arrow = transform.Find("FitPanel/Right/UE/ArrowBg/Arrow").GetComponent<UISprite>();

        m_AvatarLevelLabel = transform.Find("FitPanel/TopLeft/AvatarPanel/AvatarLabel/AvatarLevel").GetComponent<UILabel>();
        m_AvatarExpLabel = transform.Find("FitPanel/TopLeft/AvatarPanel/Exp/ExpLabel").GetComponent<UILabel>();
        m_CombatValue = transform.Find("FitPanel/TopLeft/AvatarPanel/AvatarCombat/CombatNum").GetComponent<UILabel>();

        LevelUpPanel = transform.Find("FitPanel/Center/LevelPanel").gameObject;
        LevelUpRedPoint = transform.Find("FitPanel/TopLeft/AvatarPanel/LevelUp/RedPoint").gameObject;
        LevelLabel = transform.Find("FitPanel/Center/LevelPanel/Bg/AvatarLevel/Level").GetComponent<UILabel>();
        LevelExpSp = transform.Find("FitPanel/Center/LevelPanel/Bg/AvatarLevel/Exp/CurExp").GetComponent<UISprite>();
        LevelExpLabel = transform.Find("FitPanel/Center/LevelPanel/Bg/AvatarLevel/Exp/ExpLabel").GetComponent<UILabel>();
        LevelNextAttrPanel = transform.Find("FitPanel/Center/LevelPanel/Bg/AttrPanel/NextAttrList").gameObject;
        LevelDesc = transform.Find("FitPanel/Center/LevelPanel/Bg/Desc").GetComponent<UILabel>();

        DecomposeRedPoint = transform.Find("FitPanel/Center/LevelPanel/Bg/Button/DecomposeBtn/RedPoint").gameObject;
        DecomposePanel = transform.Find("FitPanel/Center/Decompose").gameObject;
        DecomposeList = transform.Find("FitPanel/Center/Decompose/Bg/DecomposeBg/Scroll View/ItemList").GetComponent<UIGrid>();
        DecomposeListTr = DecomposeList.transform;
        DecomposeDesc = transform.Find("FitPanel/Center/Decompose/Bg/DescBg/Desc").GetComponent<UILabel>();
        DecomposeExp = transform.Find("FitPanel/Center/Decompose/Bg/Exp").GetComponent<UILabel>();

        RideMountBtn = transform.Find("FitPanel/Bottom/BottomUE/RideBtn").gameObject;
        UnRideMountBtn = transform.Find("FitPanel/Bottom/BottomUE/UnRideBtn").gameObject;
        FitPanel = transform.Find("FitPanel/Right/UE/RightPanel/FitPanel").gameObject;
        m_AllSelectSp = transform.Find("FitPanel/Center/Decompose/Bg/AllSelectBtn/AllSelectSp").gameObject;

        m_FitMainPanel = transform.Find("FitPanel").gameObject;
        m_AvatarPanel = transform.Find("FitPanel/TopLeft/AvatarPanel").gameObject;
        m_BottomObjs = transform.Find("FitPanel/Bottom/BottomUE").gameObject;
        m_LeftObjs = transform.Find("FitPanel/Left/LeftUE").gameObject;
        m_CloseFitMainPanelBtn = transform.Find("FitPanel/TopRight/CloseButton").gameObject;

        InitAttribute();
    }

    /// <summary>
    /// Reads the remaining widgets by position from the AttributeList. Indices 0 to 22 of
    /// m_lstGameObj and 0 to 17 of m_lstUIButton must match the order set on the prefab, and
    /// inserting an entry shifts every later assignment.
    /// </summary>
    private void InitAttribute()
    {
        AttributeList attrList = GetAttrList();
        m_LevelUpExpEffect = attrList.m_lstGameObj[0];

        // Each array has exactly three rows; SetLevelUpPanel stops filling at that length.
        LevelCurAttrList = new Transform[3];
        LevelCurAttrList[0] = attrList.m_lstGameObj[1].transform;
        LevelCurAttrList[1] = attrList.m_lstGameObj[2].transform;
        LevelCurAttrList[2] = attrList.m_lstGameObj[3].transform;
        LevelCurAttrPanel = attrList.m_lstGameObj[4].transform;
        LevelNextAttrList = new Transform[3];
        LevelNextAttrList[0] = attrList.m_lstGameObj[5].transform;
        LevelNextAttrList[1] = attrList.m_lstGameObj[6].transform;
        LevelNextAttrList[2] = attrList.m_lstGameObj[7].transform;
        DecomposeScrollView = attrList.m_lstGameObj[8].GetComponent<UIScrollView>();
        DecomposeItemPrefab = attrList.m_lstGameObj[9];
        DecomposeEffectPrefab = attrList.m_lstGameObj[10];
        DecomposeEffectParent = attrList.m_lstGameObj[11].transform;
        m_ComTitle = CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[12]);
        m_PhotoEffectPanel = CheckAndAddComp<FreeViewCameraLogic>(attrList.m_lstGameObj[13], false);
        LevelExpEffectParent = attrList.m_lstGameObj[14].transform;
        m_AvatarSaveTipLogic = CheckAndAddComp<AvatarSaveTipLogic>(attrList.m_lstGameObj[15]);
        //上方时装等级进度条
        m_AvatarExpBar = attrList.m_lstGameObj[16].GetComponent<UIProgressBar>();
        LevelExpBar = attrList.m_lstGameObj[17].GetComponent<UIProgressBar>();
        m_RightPanel = attrList.m_lstGameObj[18];
        m_Mask = attrList.m_lstGameObj[19];
        LevelUpPanelMaxSp = attrList.m_lstGameObj[20];
        LevelUpPanelButtons = attrList.m_lstGameObj[21];
        m_rongYaoAwakeRedPoint = attrList.m_lstGameObj[22];

        // Kept in a field because ShowNeedItemTip reads its screen position.
        m_BtnSave = attrList.m_lstUIButton[0];
        m_BtnSave.onClick.Add(new EventDelegate(OnSaveClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnSaveColorClick));
        // Only this button has its existing click handlers removed before the return handler is
        // added. Every other button gets its handler appended to whatever is already registered.
        attrList.m_lstUIButton[2].onClick.Clear();
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnRerurnBtnClick));
        attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnResetClick));
        attrList.m_lstUIButton[4].onClick.Add(new EventDelegate(OnCameraShotOnClick));
        attrList.m_lstUIButton[5].onClick.Add(new EventDelegate(OnRideMountBtnClick));
        attrList.m_lstUIButton[6].onClick.Add(new EventDelegate(OnUnRideMountBtnClick));
        attrList.m_lstUIButton[7].onClick.Add(new EventDelegate(OnFittingClose));
        attrList.m_lstUIButton[8].onClick.Add(new EventDelegate(OnShowDecomposeBtnClick));
        attrList.m_lstUIButton[9].onClick.Add(new EventDelegate(OnShopBtnClick));
        attrList.m_lstUIButton[10].onClick.Add(new EventDelegate(OnCloseDecomposePanelBtnClick));
        attrList.m_lstUIButton[11].onClick.Add(new EventDelegate(OnDecomposeBtnClick));
        attrList.m_lstUIButton[12].onClick.Add(new EventDelegate(OnDecomposeAllSelectBtnClick));
        attrList.m_lstUIButton[13].onClick.Add(new EventDelegate(OnLevelUpPanelBtnClick));
        attrList.m_lstUIButton[14].onClick.Add(new EventDelegate(OnGotoKneadFacePanel));
        attrList.m_lstUIButton[15].onClick.Add(new EventDelegate(OnCloseLevelUpPanelBtnClick));
        // Buttons 16 and 17 are shown only when function bits 595 and 596 are set in
        // PlayerDataPool.FunctionOpen; their click handlers are added either way.
        attrList.m_lstUIButton[16].gameObject.SetActive(BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 595));
        attrList.m_lstUIButton[16].onClick.Add(new EventDelegate(OnCollectSuitBtnClick));
        attrList.m_lstUIButton[17].gameObject.SetActive(BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 596));
        attrList.m_lstUIButton[17].onClick.Add(new EventDelegate(OnRongYaoAwakeBtnClick));
        // Same button as index 14 above, kept so the knead-face entry can be reached later.
        m_KneadFaceBtn = attrList.m_lstUIButton[14];

        m_Arrow.gameObject.GetComponent<UIButton>().onClick.Add(new EventDelegate(ArrowOnClick));
        // The shop button (OnShopBtnClick) is hidden, and the decompose button
        // (OnShowDecomposeBtnClick) is moved to a fixed local position in its place.
        attrList.m_lstUIButton[9].gameObject.SetActive(false);
        attrList.m_lstUIButton[8].transform.localPosition = new Vector3(0, -260, 0);
    }

    /// <summary>
    /// Only prepares the tweens; Awake calls it directly after OnEnable.
    /// </summary>
    private void Start()
    {
        InitAllTween();
    }

    /// <summary>
    /// Refreshes the panel through OnInit, then subscribes five handlers. OnDisable removes the
    /// same five with matching generic signatures, so any handler added here needs a matching
    /// UnRegister there. It also fires the close-HP-effect event and passes false with
    /// Event_CloseOrOpenNpcPaoPaoRoot; OnDisable passes true.
    /// </summary>
    public override void OnEnable()
    {
        OnInit();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateFittingView, UpdateFittingView);
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_UpdateFittingNode, UpdateFittingNode);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_AddAvatarExp, OnLevelUp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowAvatarDecomposePanel, JumpDecomposePanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAvatarRedPoint, ResetRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseHpEffect);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseOrOpenNpcPaoPaoRoot, false);
    }

    /// <summary>
    /// Undoes OnEnable. The show-HP-effect event fires only when a main player object exists.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateFittingView, UpdateFittingView);
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_UpdateFittingNode, UpdateFittingNode);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_AddAvatarExp, OnLevelUp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowAvatarDecomposePanel, JumpDecomposePanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAvatarRedPoint, ResetRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseOrOpenNpcPaoPaoRoot, true);
        // Hides the decompose effect so a half-played instance is not visible the next time the
        // screen is shown.
        DecomposeEffect.SetActive(false);

        if (vMainPlayer != null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowHpEffect);
        }
    }

    /// <summary>
    /// Both calls return at once unless an animation has been started, so idle frames do almost
    /// nothing.
    /// </summary>
    public override void Update()
    {
        UpdateExpEffect();
        UpdateChangeEffect();
    }

    /// <summary>
    /// Runs OnDisable first so the handlers are removed, then resets the change effect on the
    /// renderers before the preview model goes away. When FittingManager asks for a reset, the
    /// model is destroyed with true and all state is cleared. Otherwise the dye panel's part colour
    /// is cached first and the model is destroyed with false. The fitting camera is closed in both
    /// cases, and the avatar red points are rechecked last.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        ResetChangeEffect();
        if (FittingManager.Instance.IsNeedReset)
        {
            FittingManager.Instance.DestroyFakeObj(true);
            FittingManager.Instance.ResetAllState();
        }
        else
        {
            FittingManager.Instance.SetCacheColor(m_FittingDyeLogic.AvatarPart);
            FittingManager.Instance.DestroyFakeObj(false);
        }
        FittingManager.Instance.CloseFittingCamera();
        GameManager.gameManager.UpAndRedPointManager.CheckAvatar();
    }

    /// <summary>
    /// Resets the manager with InitParams(true), then hides the fitting UI and closes the camera.
    /// Teardown of this component's own state is left to OnDestroy.
    /// </summary>
    public void OnFittingClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        FittingManager.Instance.InitParams(true);
        FittingManager.Instance.HideFittingUI();
        FittingManager.Instance.CloseFittingCamera();
    }

    /// <summary>
    /// The description is refreshed only when a node is selected. The stored view status is
    /// re-applied through the coroutine, so the subpanel Init runs a frame later. The ride buttons
    /// are then matched to the preview model.
    /// </summary>
    private void OnInit()
    {
        if (CurrentFittingNode != null)
        {
            m_FittingDesc.Init(CurrentFittingNode);
        }
        AddAndProcessCoroutine(SetFittingViewStatusEx(FittingManager.Instance.CurrentFittingViewStatus));
        ResetRideBtn();
    }

    /// <summary>
    /// Types with no visible entries are ignored. The change effect is reset before switching, so
    /// renderers still carrying OutPower from the previous type are returned to zero.
    /// </summary>
    public void OnTypeSelectClick(EFittingType eFittingType)
    {
        if (m_FittingData.ContainsKey(eFittingType))
        {
            ResetChangeEffect();
            FittingManager.Instance.CurrentFittingType = eFittingType;
            SetFittingViewStatus(EFittingViewStatus.Fitting);
        }
    }

    /// <summary>
    /// Walks every Tab_FittingBase row. It skips null rows, rows limited by occupation and rows
    /// whose Appearance flag is false, and groups the rest by their Type cast to EFittingType. Each
    /// row gets a new FittingNode, and each list is then sorted with FittingSortComparer. Example:
    /// within one type, owned A (SortId 2), un-got B (SortId 1) and owned C (SortId 1) end up as C,
    /// A, B.
    /// </summary>
    private void InitFittingDict()
    {
        var tabArray = Tab_FittingBase.Instance.ListData;
        for (int i = 0; i < tabArray.Count; i++)
        {
            Tab_FittingBase tabFittingBase = tabArray[i];
            if (tabFittingBase != null)
            {
                if (FittingTool.IsOccupationLimit(tabFittingBase))
                {
                    continue;
                }
                if (tabFittingBase.Appearance == false)
                {
                    continue;
                }
                EFittingType fittingType = (EFittingType)tabFittingBase.Type;
                List<FittingNode> fittingList = null;
                if (m_FittingData.ContainsKey(fittingType))
                {
                    fittingList = m_FittingData[fittingType];
                }
                else
                {
                    fittingList = new List<FittingNode>();
                    m_FittingData[fittingType] = fittingList;
                }
                FittingNode newFittingNode = FittingTool.CreateFittingNode(tabFittingBase.Id);
                // Swaps the manager's selection for the freshly built node with the same Id, so
                // flags later set on list entries (such as IsEquip) are seen on the selected node
                // too.
                if (CurrentFittingNode != null && CurrentFittingNode.Id == newFittingNode.Id)
                {
                    FittingManager.Instance.CurrentFittingNode = newFittingNode;
                }
                fittingList.Add(newFittingNode);
            }
        }
        foreach (EFittingType key in m_FittingData.Keys)
        {
            List<FittingNode> fittingList = m_FittingData[key];
            if (fittingList != null)
            {
                // List.Sort is not stable, so nodes that compare as equal (same ownership and
                // SortId) may come out in any order.
                fittingList.Sort((x, y) =>
                {
                    return FittingSortComparer(x, y);
                });
            }
        }
    }

    /// <summary>
    /// After FittingManager.Reset, the current subpanel and the ride buttons are redrawn from the
    /// reset state.
    /// </summary>
    public void OnResetClick()
    {
        GameManager.Instance.SoundManager.PlaySoundEffect(22021);

        FittingManager.Instance.Reset();
        UpdateFittingView();
        ResetRideBtn();
    }

    /// <summary>
    /// Handler for Event_UpdateFittingView. It rebuilds only the subpanel that matches the stored
    /// view status; any other status leaves the panel untouched.
    /// </summary>
    private void UpdateFittingView()
    {
        if (FittingManager.Instance.CurrentFittingViewStatus == EFittingViewStatus.Dye)
        {
            m_FittingDyeLogic.Init(FittingManager.Instance.CurrentDyeType, CurrentFittingNode);
        }
        else if (FittingManager.Instance.CurrentFittingViewStatus == EFittingViewStatus.Fitting)
        {
            m_FittingItemSelect.Init(this, m_FittingData[FittingManager.Instance.CurrentFittingType]);
        }
    }

    /// <summary>
    /// Handler for Event_UpdateFittingNode. It clears IsEquip on every node of the given type and
    /// sets it on nodes whose Id matches, so an Id that is not in the list leaves none of that type
    /// equipped. A type with no key is ignored.
    /// </summary>
    private void UpdateFittingNode(int nFittingType, int nFittingId)
    {
        EFittingType eFittingType = (EFittingType)nFittingType;

        if (m_FittingData.ContainsKey(eFittingType))
        {
            List<FittingNode> fittingNodeList = m_FittingData[eFittingType];
            if (fittingNodeList != null && fittingNodeList.Count > 0)
            {
                for (int i = 0; i < fittingNodeList.Count; i++)
                {
                    FittingNode fittingNode = fittingNodeList[i];
                    if (fittingNode != null)
                    {
                        fittingNode.IsEquip = false;
                        if (fittingNode.Id == nFittingId)
                        {
                            fittingNode.IsEquip = true;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Saves a dye change without the node and type checks that OnSaveClick makes. The checks run
    /// in order: any change at all (tip 8812), a locked new colour (tip 8808 with the part name),
    /// then enough dye items. After that, a new colour reuses a matching palette slot or takes an
    /// empty one. Example: with ColorList [red, blue] and blue chosen, SelectIndex becomes 1 and
    /// the request carries index 1 without a colour.
    /// </summary>
    public void OnSaveColorClick()
    {
        GameManager.Instance.SoundManager.PlaySoundEffect(22021);
        // HasChanged is given the dye panel's part, so an unchanged part stops the save before any
        // item or colour check.
        if (!FittingManager.Instance.HasChanged(m_FittingDyeLogic.AvatarPart))
        {
            MessageTipManager.ShowTips(8812);
            return;
        }
        AvatarPartUnit vPartUnit = m_FittingDyeLogic.AvatarPart;
        if (vPartUnit != null)
        {
            // The lock check applies only to a newly picked colour; switching between existing
            // palette slots skips it.
            if (!FittingTool.CheckColorUnLocked(vPartUnit.ColorId) && vPartUnit.ColorOpt == EColorOptType.ColorChanged)
            {
                Tab_PlayerSkinPart tabPlayerSkinPart = Tab_PlayerSkinPart.Instance.GetDataById(vPartUnit.PartId);
                if (tabPlayerSkinPart != null)
                {
                    MessageTipManager.ShowTips(8808, tabPlayerSkinPart.Name);
                }
                return;
            }

            // The dye cost is checked before any palette slot is picked, so a shortage never
            // changes SelectIndex or ColorOpt.
            if (!m_FittingDyeLogic.IsDyeItemEnough())
            {
                ShowNeedItemTip(m_FittingDyeLogic.m_nCostItemId);
                return;
            }

            if (vPartUnit.ColorOpt == EColorOptType.ColorChanged)
            {
                // A colour already in the palette turns into a plain slot switch. The operation is
                // rewritten to IndexChanged, so SendDyeMsg sends only the index.
                for (int i = 0; i < vPartUnit.ColorList.Count; i++)
                {
                    WELTATROAvatarPartColor vPartColor = vPartUnit.ColorList[i];
                    if (vPartColor.Color == vPartUnit.Color)
                    {
                        vPartUnit.SelectIndex = i;
                        vPartUnit.ColorOpt = EColorOptType.IndexChanged;
                        SendDyeMsg(vPartUnit, vPartUnit.SelectIndex);
                        return;
                    }
                }

                // -1 means the palette has no free slot. The save-tip dialog then lets the player
                // choose a slot to overwrite and sends through SendDyeMsg.
                int nEmptyIndex = vPartUnit.GetEmptyColorIndex();
                if (nEmptyIndex == -1)
                {
                    ShowColorIndexTip();
                    return;
                }
                SendDyeMsg(vPartUnit, nEmptyIndex);
            }
            else
            {
                // Any operation other than a colour change sends the part's current slot index
                // unchanged.
                SendDyeMsg(vPartUnit, vPartUnit.SelectIndex);
            }
        }
    }

    /// <summary>
    /// Expects a selected node, since its Id is read straight away. An unchanged part gives tip
    /// 8812, and a node the player does not own gives tip 8809 with its name. Cloth, hair and
    /// weapon in dye view follow the same dye steps as OnSaveColorClick; in fitting view they send
    /// a plain equip request. Mounts may dismount the player first, and every other type sends a
    /// plain equip request.
    /// </summary>
    public void OnSaveClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        if (!FittingManager.Instance.HasChanged(m_FittingDyeLogic.AvatarPart))
        {
            MessageTipManager.ShowTips(8812);
            return;
        }
        FittingNode fittingNode = CurrentFittingNode;
        Tab_FittingBase tabFittingBase = Tab_FittingBase.Instance.GetDataById(fittingNode.Id);
        if (tabFittingBase != null)
        {
            if (fittingNode.UnGet)
            {
                MessageTipManager.ShowTips(8809, tabFittingBase.Name);
                return;
            }
            switch ((EFittingType)tabFittingBase.Type)
            {
                case EFittingType.Cloth:
                case EFittingType.Hair:
                case EFittingType.Weapon:
                    // In dye view the dye panel's part is saved; in fitting view the node itself
                    // is equipped.
                    if (FittingManager.Instance.CurrentFittingViewStatus == EFittingViewStatus.Dye)
                    {
                        AvatarPartUnit vPartUnit = m_FittingDyeLogic.AvatarPart;
                        if (vPartUnit != null)
                        {
                            if (!FittingTool.CheckColorUnLocked(vPartUnit.ColorId) && vPartUnit.ColorOpt == EColorOptType.ColorChanged)
                            {
                                Tab_PlayerSkinPart tabPlayerSkinPart = Tab_PlayerSkinPart.Instance.GetDataById(vPartUnit.PartId);
                                if (tabPlayerSkinPart != null)
                                {
                                    MessageTipManager.ShowTips(8808, tabPlayerSkinPart.Name);
                                }
                                return;
                            }

                            if (!m_FittingDyeLogic.IsDyeItemEnough())
                            {
                                ShowNeedItemTip(m_FittingDyeLogic.m_nCostItemId);
                                return;
                            }

                            if (vPartUnit.ColorOpt == EColorOptType.ColorChanged)
                            {
                                for (int i = 0; i < vPartUnit.ColorList.Count; i++)
                                {
                                    WELTATROAvatarPartColor vPartColor = vPartUnit.ColorList[i];
                                    if (vPartColor.Color == vPartUnit.Color)
                                    {
                                        vPartUnit.SelectIndex = i;
                                        vPartUnit.ColorOpt = EColorOptType.IndexChanged;
                                        SendDyeMsg(vPartUnit, vPartUnit.SelectIndex);
                                        return;
                                    }
                                }

                                int nEmptyIndex = vPartUnit.GetEmptyColorIndex();
                                if (nEmptyIndex == -1)
                                {
                                    ShowColorIndexTip();
                                    return;
                                }
                                SendDyeMsg(vPartUnit, nEmptyIndex);
                            }
                            else
                            {
                                SendDyeMsg(vPartUnit, vPartUnit.SelectIndex);
                            }
                        }
                    }
                    else
                    {
                        SendFittingMsg();
                    }
                    break;
                case EFittingType.Mount:
                    Tab_PetMount tabPetMount = Tab_PetMount.Instance.GetDataById(fittingNode.Id);
                    if (tabPetMount != null)
                    {
                        // A player who is flying is dismounted first when the chosen mount's row
                        // says it cannot fly.
                        if (vMainPlayer != null && vMainPlayer.IsFlying) 
                        {
                            if (tabPetMount.FlyMount == false)
                                vMainPlayer.UnMount();
                        }
                    }
                    // The trial mount model id decides whether the request also asks to ride: any
                    // positive id does.
                    SendFittingMountMsg(FittingManager.Instance.TryMountModelId);
                    break;
                default:
                    SendFittingMsg();
                    break;
            }
        }
    }

    /// <summary>
    /// Shows tip 2126 with the item's name. The item id must have a Tab_CommonItem row, because
    /// Name is read without a null check.
    /// </summary>
    private void ShowNeedItemTip(int nItemId)
    {
        Tab_CommonItem tabCommonItem = Tab_CommonItem.Instance.GetDataById(nItemId);
        MessageTipManager.ShowTips(2126, tabCommonItem.Name);
        CItem item = new CItem();
        item.ItemId = nItemId;
        item.ItemGuid = -1;
        Transform uiRoot = UIRoot.list[0].transform;
        Vector3 buttonPosition = uiRoot.InverseTransformPoint(m_BtnSave.transform.position);
    }
    /// <summary>
    /// Passes the current dye part and SendDyeMsg to the save-tip dialog, so the slot chosen there
    /// arrives as nSelectIndex.
    /// </summary>
    public void ShowColorIndexTip()
    {
        m_AvatarSaveTipLogic.Show(m_FittingDyeLogic.AvatarPart, SendDyeMsg);
    }

    /// <summary>
    /// 请求穿脱 穿脱统一用这个接口，服务器会根据Type来判断
    /// </summary>
    private void SendFittingMsg()
    {
        // Only the type and id are sent, with no part unit attached; SendDyeMsg uses the same
        // message with a part unit for dye changes.
        Tab_FittingBase tabFittingBase = Tab_FittingBase.Instance.GetDataById(CurrentFittingNode.Id);
        if (tabFittingBase != null)
        {
            CG_SetAvatar_Ask netSend = new CG_SetAvatar_Ask();
            netSend.FittingType = tabFittingBase.Type;
            netSend.FittingId = tabFittingBase.Id;
            NetworkSystem.Instance.SendMessage(netSend);
        }
    }

    /// <summary>
    /// 请求染色 染色操作
    /// 需特殊处理的情况//
    /// 1.如果更换了颜色，颜色已在色盘中->把颜色存入对应的色盘
    /// 2.如果本身的颜色已在色盘中->选择色盘
    /// 3.如果更换了颜色，色盘有空位->自动在空位中生成，并选择该色盘
    /// 4.如果未更换颜色，更换了色盘-> 选择色盘
    /// 染色只涉及一个对象
    /// </summary>
    private void SendDyeMsg(AvatarPartUnit vPartUnit, int nSelectIndex)
    {
        // A colour change sends nSelectIndex with one colour entry built from ColorId and Color. A
        // slot switch ignores nSelectIndex and uses the unit's own SelectIndex, so callers set it
        // first. Any other ColorOpt sends the message with no part unit, the same as a plain
        // equip.
        Tab_FittingBase tabFittingBase = Tab_FittingBase.Instance.GetDataById(CurrentFittingNode.Id);
        if (tabFittingBase != null)
        {
            CG_SetAvatar_Ask netSend = new CG_SetAvatar_Ask();
            if (vPartUnit.ColorOpt == EColorOptType.ColorChanged)
            {
                WELTATROAvatarPartUnit weltatroAvatarPartUnit = new WELTATROAvatarPartUnit();
                weltatroAvatarPartUnit.AvatarId = vPartUnit.AvatarId;
                weltatroAvatarPartUnit.PartId = vPartUnit.PartId;
                weltatroAvatarPartUnit.SelectIndex = nSelectIndex;
                WELTATROAvatarPartColor weltatroAvatarPartColor = new WELTATROAvatarPartColor();
                weltatroAvatarPartColor.ColorId = vPartUnit.ColorId;
                weltatroAvatarPartColor.Color = vPartUnit.Color;
                weltatroAvatarPartUnit.Colors.Add(weltatroAvatarPartColor);
                netSend.AvatarPartUnit = weltatroAvatarPartUnit;
            }
            else if (vPartUnit.ColorOpt == EColorOptType.IndexChanged)
            {
                WELTATROAvatarPartUnit weltatroAvatarPartUnit = new WELTATROAvatarPartUnit();
                weltatroAvatarPartUnit.AvatarId = vPartUnit.AvatarId;
                weltatroAvatarPartUnit.PartId = vPartUnit.PartId;
                weltatroAvatarPartUnit.SelectIndex = vPartUnit.SelectIndex;
                netSend.AvatarPartUnit = weltatroAvatarPartUnit;
            }
            netSend.FittingType = tabFittingBase.Type;
            netSend.FittingId = tabFittingBase.Id;
            NetworkSystem.Instance.SendMessage(netSend);
        }
    }

    //请求穿坐骑
    private void SendFittingMountMsg(int nTryMountId)
    {
        Tab_FittingBase tabFittingBase = Tab_FittingBase.Instance.GetDataById(CurrentFittingNode.Id);
        if (tabFittingBase != null)
        {
            // The request is sent only when the selected row's Type equals 3; for any other row
            // the call does nothing.
            if (tabFittingBase.Type == 3)
            {
                var netSend = new CG_SetAvatar_Ask();
                netSend.FittingType = tabFittingBase.Type;
                netSend.FittingId = tabFittingBase.Id;
                // Zero and negative trial ids, such as the -1 used when nothing is tried, send
                // IsRideMount false.
                netSend.IsRideMount = nTryMountId > 0;
                NetworkSystem.Instance.SendMessage(netSend);
            }
        }
    }

    /// <summary>
    /// Switches the right panel to the item grid for the current type.
    /// </summary>
    public void OnChangeToFittingClick()
    {
        FittingManager.Instance.CurrentFittingViewStatus = EFittingViewStatus.Fitting;
        SetFittingViewStatus(EFittingViewStatus.Fitting);
    }

    /// <summary>
    /// Switches the right panel to dye mode. With no selected node the status is still stored, but
    /// the panels stay as they were.
    /// </summary>
    public void OnChangeToDyeClick()
    {
        FittingManager.Instance.CurrentFittingViewStatus = EFittingViewStatus.Dye;
        SetFittingViewStatus(EFittingViewStatus.Dye);
    }

    /// <summary>
    /// Stores the status first in every case, then shows one subpanel and rebuilds it at once. The
    /// dye branch needs a current node.
    /// </summary>
    private void SetFittingViewStatus(EFittingViewStatus eFittingViewStatus)
    {
        FittingManager.Instance.CurrentFittingViewStatus = eFittingViewStatus;
        switch (eFittingViewStatus)
        {
            case EFittingViewStatus.Fitting:
                FitPanel.SetActive(true);
                m_FittingDyeLogic.gameObject.SetActive(false);
                m_FittingItemSelect.Init(this, m_FittingData[FittingManager.Instance.CurrentFittingType]);
                break;

            case EFittingViewStatus.Dye:
                if (CurrentFittingNode != null)
                {
                    FitPanel.SetActive(false);
                    m_FittingDyeLogic.gameObject.SetActive(true);
                    m_FittingDyeLogic.Init(FittingManager.Instance.CurrentDyeType, CurrentFittingNode);
                }
                break;
        }
    }
    /// <summary>
    /// Coroutine version used by OnInit. Because of the one-frame yield, Init on the chosen
    /// subpanel runs a frame after the objects are activated rather than in the same call.
    /// </summary>
    private IEnumerator SetFittingViewStatusEx(EFittingViewStatus eFittingViewStatus)
    {
        FittingManager.Instance.CurrentFittingViewStatus = eFittingViewStatus;
        switch (eFittingViewStatus)
        {
            case EFittingViewStatus.Fitting:
                FitPanel.SetActive(true);
                m_FittingDyeLogic.gameObject.SetActive(false);
                // Yielding 0 makes Unity resume the coroutine on the next frame.
                yield return 0;
                m_FittingItemSelect.Init(this, m_FittingData[FittingManager.Instance.CurrentFittingType]);
                break;

            case EFittingViewStatus.Dye:
                if (CurrentFittingNode != null)
                {
                    FitPanel.SetActive(false);
                    m_FittingDyeLogic.gameObject.SetActive(true);
                    yield return 0;
                    m_FittingDyeLogic.Init(FittingManager.Instance.CurrentDyeType, CurrentFittingNode);
                }
                break;
        }
    }

    /// <summary>
    /// Plays the pop animation on the level panel, then fills it with the current values.
    /// </summary>
    public void OnLevelUpPanelBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        UIAnimationUtil.AddPopUIAnimation(1, LevelUpPanel);
        ShowLevelUpPanel();
    }

    private void OnCloseLevelUpPanelBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        LevelUpPanel.SetActive(false);
    }

    /// <summary>
    /// Syncs the displayed level and experience to AvatarData and stops the bar animation. At max
    /// level (no row for the next level) the bar is drawn full as Exp/Exp. Example: level 5 needs
    /// 200 with 50 experience, so the bar is 0.25 and the label reads "50/200". If the current
    /// level has no row, only the level label and the stored old values are updated.
    /// </summary>
    private void InitAvatarLevelPanel()
    {
        m_OldLevel = AvatarData.AvatarLevel;
        m_OldExp = AvatarData.AvatarExp;
        UIManager.SetLabel(m_AvatarLevelLabel, AvatarData.AvatarLevel.ToString());

        Tab_PlayerSkinLevelUp tabPlayerSkinLevelUp = Tab_PlayerSkinLevelUp.Instance.GetDataById(AvatarData.AvatarLevel);
        if (tabPlayerSkinLevelUp == null)
        {
            return;
        }
        int nAvatarExp = AvatarData.AvatarExp;
        if (Tab_PlayerSkinLevelUp.Instance.GetDataById(AvatarData.AvatarLevel + 1) == null)
        {
            nAvatarExp = tabPlayerSkinLevelUp.Exp;
        }
        float expInitValue = (float)nAvatarExp / tabPlayerSkinLevelUp.Exp;
        expInitValue = Mathf.Clamp01(expInitValue);
        m_AvatarExpBar.Set(expInitValue);
        var sb = MyStrBuilder.Get();
        sb.Append(nAvatarExp);
        sb.Append("/");
        sb.Append(tabPlayerSkinLevelUp.Exp);
        string sExp = sb.ToString();
        MyStrBuilder.Recycle(sb);
        UIManager.SetLabel(m_AvatarExpLabel, sExp);
        m_IsShowExpEffect = false;
        ResetCombatValue();
    }

    /// <summary>
    /// Handler for Event_AddAvatarExp. The animation starts from the still-displayed level's row
    /// with speed set to twice its requirement. When the experience came from decomposition, the
    /// effect is replayed. The level panel is refreshed at once with the real values while the top
    /// bar catches up frame by frame.
    /// </summary>
    private void OnLevelUp(bool isDecompose)
    {
        m_LevelUpdata = Tab_PlayerSkinLevelUp.Instance.GetDataById(m_OldLevel);
        if (m_LevelUpdata == null)
        {
            return;
        }
        m_IsShowExpEffect = true;
        m_AddExpSpeed = m_LevelUpdata.Exp * 2f;

        if (isDecompose)
        {
            DecomposeEffect.SetActive(false);
            DecomposeEffect.SetActive(true);
        }
        SetLevelUpPanel();
    }

    /// <summary>
    /// Damps m_fOutPower toward 0 with a smoothing time of 0.6 seconds, starting at 60. Once it is
    /// within 1 of zero it is snapped to 0 and the flag is cleared. PlayChangeEffect still runs on
    /// that frame with 0, so the renderers end at zero strength.
    /// </summary>
    private void UpdateChangeEffect()
    {

        if (!bChangeEffect)
        {
            return;
        }
        if (!FittingManager.Instance.bChangeEffect)
        {
            return;
        }
        m_fOutPower = Mathf.SmoothDamp(m_fOutPower, 0, ref m_fVel, 0.6f);
        if (Mathf.Abs(m_fOutPower - 0) < 1)
        {
            m_fOutPower = 0;
            bChangeEffect = false;
        }
        FittingTool.PlayChangeEffect(FittingManager.Instance.CurrentFittingType, m_Fakeobj.FakeObjModel, m_fOutPower, m_Renders);
    }

    //if true  means no change
    public bool ChangeItemSelect(int nSelectId)
    {
        // -1 stands for no selection, so asking for -1 with nothing selected reports no change.
        int nOldId = -1;
        if (FittingManager.Instance.CurrentFittingNode != null)
        {
            nOldId = FittingManager.Instance.CurrentFittingNode.Id;
        }
        if (nOldId == nSelectId)
        {
            return true;
        }
        // Only cloth, hair and weapon arm the change effect, at full strength with an empty
        // renderer list. The method does not set the selected node itself.
        EFittingType _EFittingType = FittingManager.Instance.CurrentFittingType;
        switch (_EFittingType)
        {
            case EFittingType.Cloth:
            case EFittingType.Hair:
            case EFittingType.Weapon:
                bChangeEffect = true;
                m_fOutPower = OutPower;
                m_Renders.Clear();
                break;
            default:
                break;
        }

        return false;
    }
    /// <summary>
    /// Returns every renderer in the list to OutPower 0, then clears both change flags and restores
    /// the starting strength. GetPropertyBlock first copies the renderer's current block, so its
    /// other overridden properties survive and only OutPower changes. Destroyed renderers compare
    /// equal to null in Unity and are skipped.
    /// </summary>
    public void ResetChangeEffect()
    {
        if (m_Renders.Count > 0)
        {
            var block = new MaterialPropertyBlock();
            for (int i = 0; i < m_Renders.Count; i++)
            {
                if (m_Renders[i] == null)
                {
                    continue;
                }
                m_Renders[i].GetPropertyBlock(block);
                block.SetFloat(ShaderProp.OutPower, 0);
                m_Renders[i].SetPropertyBlock(block);
            }
            m_Renders.Clear();
        }
        bChangeEffect = false;
        FittingManager.Instance.bChangeEffect = false;
        m_fOutPower = OutPower;
    }

    /// <summary>
    /// Each frame adds speed times deltaTime to the displayed experience, rounded to the nearest
    /// whole number and at least 1, so the bar always advances. Example at 60 fps: level 3 at
    /// 180/200 moving to level 4 at 50/300 adds 7 per frame and crosses 200 after three frames. The
    /// display then becomes level 4 at 0 with speed 600, adds 10 per frame and resyncs after five
    /// more frames on reaching 50. The sound effect call repeats on every active frame.
    /// </summary>
    private void UpdateExpEffect()
    {
        if (!m_IsShowExpEffect)
        {
            return;
        }
        if (m_LevelUpdata == null)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22023);
        // True while the displayed level is below the real one; only then can the displayed
        // experience wrap to the next level.
        bool bLevelUp = m_OldLevel < AvatarData.AvatarLevel;
        m_OldExp += Mathf.Max(1, Convert.ToInt32(m_AddExpSpeed * Time.deltaTime));
        int oldMaxExp = m_LevelUpdata.Exp;
        if (bLevelUp && m_OldExp >= oldMaxExp)
        {
            m_OldExp = 0;
            ++m_OldLevel;
            UIManager.SetLabel(m_AvatarLevelLabel, m_OldLevel.ToString());
            ResetCombatValue();
            if (m_OldLevel >= AvatarData.AvatarLevel)
            {
                bLevelUp = false;
            }

            // A missing row for the new displayed level ends the animation through
            // InitAvatarLevelPanel just below.
            m_LevelUpdata = Tab_PlayerSkinLevelUp.Instance.GetDataById(m_OldLevel);
            if (m_LevelUpdata != null)
            {
                m_AddExpSpeed = m_LevelUpdata.Exp * 2f;
            }
        }
        if (m_LevelUpdata == null)
        {
            InitAvatarLevelPanel();
            return;
        }
        // The fill uses the requirement captured before any level change. On a wrap frame the
        // experience is 0, so the bar shows empty either way.
        float expInitValue = (float)m_OldExp / oldMaxExp;
        expInitValue = Mathf.Clamp01(expInitValue);
        m_AvatarExpBar.Set(expInitValue);
        var sb = MyStrBuilder.Get();
        sb.Append(m_OldExp);
        sb.Append("/");
        sb.Append(m_LevelUpdata.Exp);
        string sExp = sb.ToString();
        MyStrBuilder.Recycle(sb);
        UIManager.SetLabel(m_AvatarExpLabel, sExp);
        // Finished once no levels remain to pass and the displayed experience has reached the real
        // value; the resync then writes the exact figures.
        if (bLevelUp == false && m_OldExp >= AvatarData.AvatarExp)
        {
            InitAvatarLevelPanel();
        }
    }

    /// <summary>
    /// Sums attribute value times its Tab_AttrPowerBase ratio for each non-negative id in the
    /// displayed level's row, then truncates to a whole number. Example: values 100 and 50 with
    /// ratios 0.5 and 2 give 150. AttrValueList must be at least as long as AttrIdList, and every
    /// id needs a power row. Because m_OldLevel is used, the shown value steps up with the
    /// animation.
    /// </summary>
    private void ResetCombatValue()
    {
        Tab_PlayerSkinLevelUp tabPlayerSkinLevelUp = Tab_PlayerSkinLevelUp.Instance.GetDataById(m_OldLevel);
        if (tabPlayerSkinLevelUp == null)
        {
            return;
        }
        float powerData = 0;
        for (int i = 0; i < tabPlayerSkinLevelUp.AttrIdList.Count; i++)
        {
            int Id = tabPlayerSkinLevelUp.AttrIdList[i];
            if (Id < 0)
                continue;
            powerData += tabPlayerSkinLevelUp.AttrValueList[i] * Tab_AttrPowerBase.Instance.GetDataById(Id).Ratio;
        }
        UIManager.SetLabel(m_CombatValue, ((long)powerData).ToString());
    }

    /// <summary>
    /// Uses shop class row 4. Once UI 18 reports back, it fires Event_ExShopOpenTab with 3 and the
    /// first entry of that row's TypeIDList. The button that calls this is hidden in InitAttribute.
    /// </summary>
    public void OnShopBtnClick()
    {
        Tab_ShopClass tabShopClass = Tab_ShopClass.Instance.GetDataById(4);
        if (tabShopClass == null)
        {
            return;
        }
        UIManager.ShowUI(18, (bSucc, param) => CEventManager.Instance.FireEvent(EEventType.Event_ExShopOpenTab, 3, tabShopClass.TypeIDList[0], null));
    }

    /// <summary>
    /// Opens the decompose panel with its pop animation. JumpDecomposePanel opens it without one,
    /// in response to Event_ShowAvatarDecomposePanel.
    /// </summary>
    public void OnShowDecomposeBtnClick()
    {
        ShowDecomposePanel(true);
    }

    /// <summary>
    /// Sets the shared title from dictionary string 2000133 and hides its extra-info part before
    /// filling the panel.
    /// </summary>
    private void ShowLevelUpPanel()
    {
        if (m_ComTitle != null)
        {
            m_ComTitle.SetTitle(StrDictionary.GetClientDictionaryString(2000133));
            m_ComTitle.moreInfo.SetActive(false);
        }
        SetLevelUpPanel();
    }

    /// <summary>
    /// Works from the real AvatarData, not the animated values. At max level the bar is full, the
    /// buttons are swapped for the max sprite, the current column is moved to MaxLevelUpOffsetX and
    /// the next column is hidden. Otherwise the next column shows each attribute's increase.
    /// </summary>
    private void SetLevelUpPanel()
    {
        UIManager.SetLabel(LevelLabel, AvatarData.AvatarLevel.ToString());
        Tab_PlayerSkinLevelUp tabPlayerSkinLevelUp = Tab_PlayerSkinLevelUp.Instance.GetDataById(AvatarData.AvatarLevel);
        if (tabPlayerSkinLevelUp == null)
        {
            return;
        }
        int nAvatarExp = AvatarData.AvatarExp;
        Tab_PlayerSkinLevelUp tabNextPlayerSkinLevelUp = Tab_PlayerSkinLevelUp.Instance.GetDataById(AvatarData.AvatarLevel + 1);
        if (tabNextPlayerSkinLevelUp == null)
        {
            nAvatarExp = tabPlayerSkinLevelUp.Exp;
            LevelUpPanelButtons.SetActive(false);
            LevelUpPanelMaxSp.SetActive(true);
            Vector3 tempPos = LevelCurAttrPanel.localPosition;
            tempPos.x = MaxLevelUpOffsetX;
            LevelCurAttrPanel.localPosition = tempPos;
        }
        else
        {
            LevelUpPanelButtons.SetActive(true);
            LevelUpPanelMaxSp.SetActive(false);
        }
        float expInitValue = (float)nAvatarExp / tabPlayerSkinLevelUp.Exp;
        expInitValue = Mathf.Clamp01(expInitValue);
        LevelExpBar.Set(expInitValue);
        // The effect rides the bar's tip at minWidth + (width - minWidth) * fill; for example
        // minWidth 10, width 210 and fill 0.5 put it at x 110. It is hidden when the fill is 0.
        m_LevelUpExpEffect.transform.localPosition = new Vector3(LevelExpSp.minWidth + (LevelExpSp.width - LevelExpSp.minWidth) * expInitValue, 0);
        m_LevelUpExpEffect.SetActive(expInitValue > float.Epsilon);
        var sb = MyStrBuilder.Get();
        sb.Append(nAvatarExp);
        sb.Append("/");
        // An NGUI colour tag, so the requirement after the slash is drawn in that colour.
        sb.Append("[B8D7FF]");
        sb.Append(tabPlayerSkinLevelUp.Exp);
        string sExp = sb.ToString();
        MyStrBuilder.Recycle(sb);
        UIManager.SetLabel(LevelExpLabel, sExp);
        LevelNextAttrPanel.SetActive(tabNextPlayerSkinLevelUp != null);
        int nCurAttrCount = 0;
        // Rows are addressed by the table index i, not by how many rows have been shown. A
        // negative id at index 0 leaves row 0 empty, and only the first three indices can fill
        // rows.
        for (int i = 0; i < tabPlayerSkinLevelUp.AttrIdList.Count; ++i)
        {
            int Id = tabPlayerSkinLevelUp.AttrIdList[i];
            if (Id < 0)
                continue;
            if (i >= LevelCurAttrList.Length)
            {
                break;
            }
            ++nCurAttrCount;
            Transform transCur = LevelCurAttrList[i];
            transCur.gameObject.SetActive(true);
            Transform transNode = transCur.Find("AttrId");
            if (transNode != null)
            {
                UIManager.SetLabel(transNode.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(Id));
            }
            transNode = transCur.Find("AttrValue");
            if (transNode != null)
            {
                UIManager.SetLabel(transNode.GetComponent<UILabel>(), tabPlayerSkinLevelUp.AttrValueList[i].ToString());
            }
            if (tabNextPlayerSkinLevelUp != null)
            {
                Transform transNext = LevelNextAttrList[i];
                transNext.gameObject.SetActive(true);
                transNode = transNext.Find("NextValue");
                if (transNode != null)
                {
                    var sb2 = MyStrBuilder.Get();
                    sb2.Append("+");
                    // Shows the next level's value minus the current one with a plus sign, for
                    // example 120 and 100 give "+20". The next row's AttrValueList must be at
                    // least as long.
                    sb2.Append(tabNextPlayerSkinLevelUp.AttrValueList[i] - tabPlayerSkinLevelUp.AttrValueList[i]);
                    string sValue = sb2.ToString();
                    MyStrBuilder.Recycle(sb2);
                    UIManager.SetLabel(transNode.GetComponent<UILabel>(), sValue);
                }
            }
        }
        // Unused rows are hidden in both columns, every row whose table index was not shown.
        for (int i = 0; i < LevelCurAttrList.Length; i++)
        {
            if (i < tabPlayerSkinLevelUp.AttrIdList.Count && tabPlayerSkinLevelUp.AttrIdList[i] >= 0)
                continue;
            LevelCurAttrList[i].gameObject.SetActive(false);
            LevelNextAttrList[i].gameObject.SetActive(false);
        }

        UIManager.SetLabel(LevelDesc, ChatTool.SetTextColor("[d8e4e5]", StrDictionary.GetClientDictionaryString(8826)));

        // The decompose button's red point uses the same AvatarData check as the top-left level
        // red point.
        DecomposeRedPoint.SetActive(AvatarData.CanShowDecomposeRedPoint());
    }

    /// <summary>
    /// Handler for Event_UpdateAvatarRedPoint, also called once in Awake. Both red points are
    /// recomputed from AvatarData.
    /// </summary>
    private void ResetRedPoint()
    {
        LevelUpRedPoint.SetActive(AvatarData.CanShowDecomposeRedPoint());
        m_rongYaoAwakeRedPoint.SetActive(GameManager.gameManager.PlayerDataPool.m_AvatarData.CheckRongYaoAwakeRedPoint());
    }

    /// <summary>
    /// Click handler for a decompose slot. Empty slots are ignored. A click toggles the slot, then
    /// adds its item (never twice) or removes it. The preview counts every selected item, including
    /// those left unselected when the panel opened.
    /// </summary>
    public void OnDecmposeItemBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        UIItemCtrl uiItemCtrl = CheckAndAddComp<UIItemCtrl>(go);
        if (uiItemCtrl == null)
        {
            return;
        }
        if (uiItemCtrl.Item == null)
        {
            return;
        }
        uiItemCtrl.SetSelect(!uiItemCtrl.IsSelect);
        if (uiItemCtrl.IsSelect)
        {
            if (!DecomposeItemList.Contains(uiItemCtrl.Item))
            {
                DecomposeItemList.Add(uiItemCtrl.Item);
            }
        }
        else
        {
            DecomposeItemList.Remove(uiItemCtrl.Item);
        }
        UpdateDecomposeExp(false);
    }

    /// <summary>
    /// Flips the toggle and adds every decomposable backpack item not yet listed, even when turning
    /// it off. The first slots, up to the list's size, are then marked to match the toggle. When
    /// turning off, the list is emptied last, so the preview drops to +0.
    /// </summary>
    public void OnDecomposeAllSelectBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        m_isAllSelect = !m_isAllSelect;

        m_AllSelectSp.SetActive(m_isAllSelect);

        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.BackPack.ItemList.Count; i++)
        {
            CItem item = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i];
            if (AvatarData.CanDecomposeItem(item, false) && !DecomposeItemList.Contains(item))
            {
                DecomposeItemList.Add(item);
            }
        }
        for (int i = 0; i < DecomposeItemList.Count; ++i)
        {
            UIItemCtrl uiItemCtrl = CheckAndAddComp<UIItemCtrl>(DecomposeList.GetChild(i).gameObject);
            if (uiItemCtrl != null && uiItemCtrl.Item != null)
            {
                uiItemCtrl.SetSelect(m_isAllSelect);
            }
        }
        if (m_isAllSelect == false && DecomposeItemList.Count > 0)
        {
            DecomposeItemList.Clear();
        }
        UpdateDecomposeExp(false);
    }

    /// <summary>
    /// Tip 8829 when nothing is selected. Otherwise every selected item's GUID goes in one request
    /// and the panel closes; the list is left as it is and cleared on the next open.
    /// </summary>
    public void OnDecomposeBtnClick()
    {
        if (DecomposeItemList.Count <= 0)
        {
            MessageTipManager.ShowTips(8829);
            return;
        }

        CG_AvatarDecompose_Ask netSend = new CG_AvatarDecompose_Ask();
        for (int i = 0; i < DecomposeItemList.Count; i++)
        {
            netSend.List.Add(DecomposeItemList[i].ItemGuid);
        }
        NetworkSystem.Instance.SendMessage(netSend);
        OnCloseDecomposePanelBtnClick();
    }

    /// <summary>
    /// Closes with the shared animation; the panel is deactivated in the callback when that
    /// finishes.
    /// </summary>
    public void OnCloseDecomposePanelBtnClick()
    {
        UIAnimationUtil.CommonCloseUI(DecomposePanel, OnDecomposePanelClose);
    }

    private void OnDecomposePanelClose()
    {
        DecomposePanel.SetActive(false);
    }

    /// <summary>
    /// Names existing children by their index and creates prefab instances until
    /// DecomposeDefaultCount slots exist.
    /// </summary>
    private void InitDecomposePanel()
    {
        for (int i = 0; i < DecomposeDefaultCount; ++i)
        {
            if (i < DecomposeListTr.childCount)
            {
                DecomposeListTr.GetChild(i).name = i.ToString();
                continue;
            }
            GameObject decomposeItem = Instantiate<GameObject>(DecomposeItemPrefab, DecomposeListTr);
            decomposeItem.name = i.ToString();
        }
    }

    private void JumpDecomposePanel()
    {
        ShowDecomposePanel(false);
    }

    /// <summary>
    /// Collects every decomposable backpack item; with none, tip 8828 is shown and the panel stays
    /// closed. The slot count is the larger of the item count and DecomposeDefaultCount, rounded up
    /// to a multiple of five, so 53 items give 55 slots and 40 give 50. Slot i shows item i. Items
    /// with UseLogicId 50 or 54 start unselected and all others start selected, and spare slots are
    /// emptied.
    /// </summary>
    private void ShowDecomposePanel(bool bPlayTween)
    {
        if (!initDecomposePanel)
        {
            InitDecomposePanel();
            initDecomposePanel = true;
        }
        List<CItem> items = new List<CItem>();
        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.BackPack.ItemList.Count; i++)
        {
            CItem item = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i];
            if (AvatarData.CanDecomposeItem(item, false))
            {
                items.Add(item);
            }
        }
        if (items.Count <= 0)
        {
            MessageTipManager.ShowTips(8828);
            return;
        }
        if (bPlayTween)
        {
            UIAnimationUtil.AddPopUIAnimation(1, DecomposePanel);
        }
        else
        {
            DecomposePanel.SetActive(true);
        }
        DecomposeItemList.Clear();
        // Example: 53 items, 53 % 5 = 3, so 2 slots are added for 55 in total.
        int nNewMax = Mathf.Max(items.Count, DecomposeDefaultCount);
        nNewMax += (nNewMax % 5) > 0 ? 5 - (nNewMax % 5) : 0;
        for (int i = 0; i < nNewMax; ++i)
        {
            GameObject uiDecomposeItem = null;
            if (i < DecomposeListTr.childCount)
            {
                uiDecomposeItem = DecomposeListTr.GetChild(i).gameObject;
            }
            else
            {
                uiDecomposeItem = Instantiate(DecomposeItemPrefab, DecomposeListTr);
                uiDecomposeItem.name = i.ToString();
            }
            UIItemCtrl uiItemCtrl = CheckAndAddComp<UIItemCtrl>(uiDecomposeItem);
            if (uiItemCtrl != null)
            {
                if (i < items.Count)
                {
                    CItem item = items[i];
                    uiItemCtrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(2904));
                    // The button's own click list is cleared, and the listener's onClick is
                    // assigned rather than added, so reopening the panel never stacks handlers on
                    // a reused slot.
                    uiDecomposeItem.GetComponent<UIButton>().onClick.Clear();
                    UIEventListener.Get(uiDecomposeItem).onClick = OnDecmposeItemBtnClick;
                    if (item.GetCommonItemTab.UseLogicId == 50 || item.GetCommonItemTab.UseLogicId == 54)
                    {
                        uiItemCtrl.SetSelect(false);
                    }
                    else
                    {
                        uiItemCtrl.SetSelect(true);
                        //备注:这面只能加一次
                        DecomposeItemList.Add(item);
                        // Set as soon as any item starts selected; when none does, the toggle
                        // keeps its previous state.
                        m_isAllSelect = true;
                        m_AllSelectSp.SetActive(m_isAllSelect);
                    }
                }
                else
                {
                    uiItemCtrl.ChangeItem(null);
                    uiItemCtrl.SetSelect(false);
                }
            }
        }
        // Lays the grid out again after slots change, then scrolls back to the start.
        DecomposeList.Reposition();
        DecomposeScrollView.ResetPosition();
        UpdateDecomposeExp(true);
        UIManager.SetLabel(DecomposeDesc, StrDictionary.GetClientDictionaryString(8827));
    }

    /// <summary>
    /// Sums UseParamSec times ItemCount over the selected items and shows the total with a plus
    /// sign. Example: three of an item worth 10 and two worth 25 give "+80". With bSkipPeiShiOnOpen
    /// true, items with UseLogicId 50 or 54 are left out of the sum.
    /// </summary>
    private void UpdateDecomposeExp(bool bSkipPeiShiOnOpen)
    {
        int nTotalAddExp = 0;
        for (int i = 0; i < DecomposeItemList.Count; ++i)
        {
            if (DecomposeItemList[i].GetCommonItemTab.UseLogicId == 50 || DecomposeItemList[i].GetCommonItemTab.UseLogicId == 54)
            {
                if (bSkipPeiShiOnOpen == false)
                    nTotalAddExp += DecomposeItemList[i].GetCommonItemTab.UseParamSec * DecomposeItemList[i].ItemCount;
            }
            else
            {
                nTotalAddExp += DecomposeItemList[i].GetCommonItemTab.UseParamSec * DecomposeItemList[i].ItemCount;
            }
        }
        var sb = MyStrBuilder.Get();
        sb.Append("+");
        sb.Append(nTotalAddExp);
        string sTotalAddExp = sb.ToString();
        MyStrBuilder.Recycle(sb);
        UIManager.SetLabel(DecomposeExp, sTotalAddExp);
    }

    /// <summary>
    /// Opens the photo view. The first time it runs ProcessInit; later it calls
    /// ShowNoLimitUI(false). The fitting camera zoom range is narrowed to 2.5 to 5 until
    /// OnRerurnBtnClick restores 1 to 19. The switch coroutine runs on StartCoroutineManager.inst
    /// rather than on this component.
    /// </summary>
    public void OnCameraShotOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        m_PhotoEffectPanel.bClearState = false;
        m_PhotoEffectPanel.gameObject.SetActive(true);
        if (!m_PhotoEffectPanel.IsInited)
        {
            m_PhotoEffectPanel.ProcessInit();
        }
        else
        {
            UIManager.Instance().ShowNoLimitUI(false);
        }
        CameraLogic.Instance.MIN_3DFit_DISTANCE = 2.5f;
        CameraLogic.Instance.MAX_3DFit_DISTANCE = 5.0f;
        StartCoroutineManager.inst.StartCoroutine(ChangePhotoEffectPanel());
    }

    /// <summary>
    /// Restores the zoom range narrowed in OnCameraShotOnClick, then reverses the panel switch.
    /// </summary>
    public void OnRerurnBtnClick()
    {
        CameraLogic.Instance.MIN_3DFit_DISTANCE = 1.0f;
        CameraLogic.Instance.MAX_3DFit_DISTANCE = 19.0f;
        StartCoroutineManager.inst.StartCoroutine(ChangeFitMainPanel());
        m_PhotoEffectPanel.BtnOnClick();
    }

    /// <summary>
    /// The fitting panels tween out first, and the photo panel's tweens start after fduration (0.4
    /// seconds). ChangeFitMainPanel runs the same steps in the opposite order.
    /// </summary>
    private IEnumerator ChangePhotoEffectPanel()
    {
        m_Tween.delay = 0;
        PlayAllTween(true);
        yield return new WaitForSeconds(fduration);
        m_PhotoEffectPanel.PlayAllTween(true);
    }

    private IEnumerator ChangeFitMainPanel()
    {
        m_Tween.delay = 0;
        m_PhotoEffectPanel.PlayAllTween(false);
        yield return new WaitForSeconds(fduration);
        PlayAllTween(false);
    }


#region 坐骑模型
    /// <summary>
    /// Shows exactly one of the ride and unride buttons, based on whether the preview model is on a
    /// mount.
    /// </summary>
    public void ResetRideBtn()
    {
        bool bMounting = FittingManager.Instance.Fakeobj.IsOnMount();
        RideMountBtn.SetActive(!bMounting);
        UnRideMountBtn.SetActive(bMounting);
    }

    /// <summary>
    /// Ignored while already mounted. With no trial mount (a negative id), the player's selected
    /// mount index is used and stored as the trial id. The model is then reloaded with the mount
    /// and camera preset 5 is applied.
    /// </summary>
    public void OnRideMountBtnClick()
    {
        bool bMounting = FittingManager.Instance.Fakeobj.IsOnMount();
        if (bMounting)
        {
            return;
        }

        int nMountId = FittingManager.Instance.GetTryId(EFittingType.Mount);
        if (nMountId < 0)
        {
            nMountId = GameManager.gameManager.PlayerDataPool.PetData.SelMountIdx;
            FittingManager.Instance.SetTryId(EFittingType.Mount, nMountId);
        }
        FittingManager.Instance.ReloadFittingModel(EFittingType.Mount, nMountId);
        FittingManager.Instance.SetFittingCamera(5);
        ResetRideBtn();
    }

    /// <summary>
    /// Ignored when not mounted. It reloads the mount slot with -1 and applies camera preset 3.
    /// </summary>
    public void OnUnRideMountBtnClick()
    {
        bool bMounting = FittingManager.Instance.Fakeobj.IsOnMount();
        if (bMounting == false)
        {
            return;
        }
        FittingManager.Instance.ReloadFittingModel(EFittingType.Mount, -1);
        FittingManager.Instance.SetFittingCamera(3);
        ResetRideBtn();
    }
#endregion

    #region 3DTween动画

    /// <summary>
    /// Panel roots resolved in InitAttr; their TweenPosition components are bound in InitAllTween.
    /// </summary>
    private GameObject m_FitMainPanel;
    private GameObject m_AvatarPanel;
    private TweenPosition m_AvatarPanelTween;
    private GameObject m_BottomObjs;
    private TweenPosition m_BottomTween;
    private GameObject m_LeftObjs;
    private TweenPosition m_LeftTween;
    private GameObject m_CloseFitMainPanelBtn;
    private TweenPosition m_CloseBtnTween;

    /// <summary>
    /// Endpoints of the right-panel tween. PlayRightPanelTween compares the panel's local position
    /// with them to choose a direction, so a call made mid-tween, when neither matches, does
    /// nothing.
    /// </summary>
    private Vector3 FromPos;
    private Vector3 ToPos = Vector3.zero;

    /// <summary>
    /// Bound to button 0 in InitAttribute, where it runs OnSaveClick.
    /// </summary>
    private UIButton m_BtnSave;

    /// <summary>
    /// Collapses or expands the right panel; the photo-view offset is not used here.
    /// </summary>
    public void ArrowOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        m_Tween.delay = 0;
        PlayRightPanelTween(false);
    }

    /// <summary>
    /// Runs when the panel finishes opening: the arrow rotation plays and the mask is hidden.
    /// ChangeArrowVer plays it in reverse and shows the mask.
    /// </summary>
    private void ChangeArrowHor()
    {
        m_ArrowTween.PlayForward();
        m_ArrowTween.ResetToBeginning();
        m_Mask.SetActive(false);
    }

    private void ChangeArrowVer()
    {
        m_ArrowTween.PlayReverse();
        m_ArrowTween.ResetToBeginning();
        m_Mask.SetActive(true);
    }

    private TweenRotation m_ArrowTween;
    /// <summary>
    /// The arrow rotates between 180 and 0 degrees on z over 0.2 seconds. It is left disabled until
    /// the two callbacks play it.
    /// </summary>
    private void InitArrowTween()
    {
        m_ArrowTween = m_Arrow.GetComponent<TweenRotation>();
        if (m_ArrowTween == null)
            m_ArrowTween = m_Arrow.gameObject.AddComponent<TweenRotation>();
        m_ArrowTween.to = Vector3.zero;
        m_ArrowTween.from = new Vector3(0, 0, 180);
        m_ArrowTween.duration = 0.2f;
        m_ArrowTween.enabled = false;
    }

    /// <summary>
    /// Captures the designed endpoints, makes the motion linear with no delay over fduration, and
    /// sets ChangeArrowHor as the default finish callback.
    /// </summary>
    private void InitRightPanelTween()
    {
        FromPos = m_Tween.from;
        ToPos = m_Tween.to;
        m_Tween.animationCurve = AnimationCurve.Linear(0, 0, 1, 1);
        m_Tween.delay = 0;
        m_Tween.duration = fduration;

        m_Tween.SetOnFinished(ChangeArrowHor);
    }

    /// <summary>
    /// With the panel at FromPos, a photo-view request moves it straight to x 360 with no tween;
    /// any other request plays forward to ToPos and turns the arrow. With the panel at ToPos, the
    /// from x is set to 360 for the photo view or 153 otherwise, and the tween plays back to it,
    /// finishing with the arrow reversed.
    /// </summary>
    private void PlayRightPanelTween(bool isShowCameraPanel)
    {
        if (m_Tween.transform.localPosition == FromPos)
        {
            if (isShowCameraPanel)
            {
                FromPos.x = 360;
                m_Tween.transform.localPosition = FromPos;
            }
            else
            {
                m_Tween.onFinished.Clear();
                m_Tween.SetOnFinished(ChangeArrowHor);
                m_Tween.PlayForward();
                m_Tween.ResetToBeginning();
            }
        }
        //播放回原来的位置
        else if (m_Tween.transform.localPosition == ToPos)
        {
            if (isShowCameraPanel)
            {
                FromPos.x = 360;
            }
            else
            {
                FromPos.x = 153;
            }
            m_Tween.from = FromPos;
            m_Tween.onFinished.Clear();
            m_Tween.SetOnFinished(ChangeArrowVer);
            m_Tween.PlayReverse();
            m_Tween.ResetToBeginning();
        }
    }

    /// <summary>
    /// Gets or adds a TweenPosition and, when bPlay is true, plays it forward once as a first play,
    /// which keeps the tween's own curve, delay and duration.
    /// </summary>
    private TweenPosition InitTween(GameObject tweenObj, float fStartX = -1, float fStartY = -1, bool bPlay = true, float duartion = fduration)
    {
        TweenPosition tempTween = null;

        tempTween = tweenObj.GetComponent<TweenPosition>();
        if (tempTween == null)
            tempTween = tweenObj.AddComponent<TweenPosition>();

        if (bPlay)
            PlayTween(false, tempTween, true);

        return tempTween;
    }

    /// <summary>
    /// Except on a first play, it forces a linear curve, no delay and fduration. Opening the photo
    /// view plays the tween in reverse; returning plays it forward.
    /// </summary>
    private void PlayTween(bool isShowCameraPanel, TweenPosition curTween, bool isFirst = false)
    {
        if (!isFirst)
        {
            curTween.animationCurve = AnimationCurve.Linear(0, 0, 1, 1);
            curTween.delay = 0;
            curTween.duration = fduration;
        }

        if (isShowCameraPanel)
        {
            curTween.PlayReverse();
            curTween.ResetToBeginning();
        }
        else
        {
            curTween.PlayForward();
            curTween.ResetToBeginning();
        }
    }

    /// <summary>
    /// The right panel uses its position-based logic; the other four parts follow PlayTween's
    /// forward or reverse rule.
    /// </summary>
    private void PlayAllTween(bool isShowCameraPanel)
    {
        PlayRightPanelTween(isShowCameraPanel);
        PlayTween(isShowCameraPanel, m_BottomTween);
        PlayTween(isShowCameraPanel, m_AvatarPanelTween);
        PlayTween(isShowCameraPanel, m_LeftTween);
        PlayTween(isShowCameraPanel, m_CloseBtnTween);
    }

    /// <summary>
    /// The arrow and right-panel tweens are set up first, because their fields are read by the
    /// right-panel logic. The other four tweens each play forward once here.
    /// </summary>
    private void InitAllTween()
    {
        InitArrowTween();
        InitRightPanelTween();
        m_AvatarPanelTween = InitTween(m_AvatarPanel, -308, -1);
        m_BottomTween = InitTween(m_BottomObjs, -1, 140);
        m_LeftTween = InitTween(m_LeftObjs, 222 * 2 + 1);
        m_CloseBtnTween = InitTween(m_CloseFitMainPanelBtn, -1, 44 * 2);
    }

    #endregion

    /// <summary>
    /// The count of item 103003258 decides only whether tip 8854 is shown before the knead-face UI
    /// 468 opens.
    /// </summary>
    private void OnGotoKneadFacePanel()
    {
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(103003258) < 1)
        {
            MessageTipManager.ShowTips(8854);
        }

        GameManager.Instance.SoundManager.PlaySoundEffect(22002);
        GameManager.gameManager.PlayerDataPool.KneadFaceData.m_LoginScene = false;

        UIManager.ShowUI(468);
    }

    /// <summary>
    /// Orders null nodes last, owned nodes (UnGet false) before un-got ones, nodes with a table row
    /// before nodes without, then ascending SortId; nodes that tie on all of these compare as 0.
    /// </summary>
    public int FittingSortComparer(FittingNode x, FittingNode y)
    {
        if (x == null)
        {
            return 1;
        }
        if (y == null)
        {
            return -1;
        }
        if (x.UnGet != y.UnGet)
        {
            if (x.UnGet == false)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }

        Tab_FittingBase tabFittingBaseX = Tab_FittingBase.Instance.GetDataById(x.Id);
        Tab_FittingBase tabFittingBaseY = Tab_FittingBase.Instance.GetDataById(y.Id);

        if (tabFittingBaseX == null || tabFittingBaseY == null)
        {
            if (tabFittingBaseX != null)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }

        if (tabFittingBaseX.SortId != tabFittingBaseY.SortId)
        {
            if (tabFittingBaseX.SortId <= tabFittingBaseY.SortId)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }

        return 0;
    }

    /// <summary>
    /// Handler of button 16, which is visible only when function bit 595 is set.
    /// </summary>
    private void OnCollectSuitBtnClick()
    {
        GameManager.Instance.SoundManager.PlaySoundEffect(22021);
        UIManager.ShowUI(668);
    }

    /// <summary>
    /// Handler of button 17, which is visible only when function bit 596 is set; its red point is
    /// refreshed in ResetRedPoint.
    /// </summary>
    private void OnRongYaoAwakeBtnClick()
    {
        GameManager.Instance.SoundManager.PlaySoundEffect(22021);
        UIManager.ShowUI(842);
    }
}
