/*
 * Drives the star soul upgrade screen: a filtered, sorted grid of units on the left and, for the
 * selected unit, a detail side with model, stars, attributes, skills, cost and the unlock or
 * level-up buttons. Awake binds every control by fixed slot in the AttributeList, creates the
 * pooled effects, builds the grid and then calls OnEnable, which registers events and picks a unit
 * through ChoseBtn, GetSelectId and ReSetScrollViewPos. A selection flows through
 * OnStarSoulBtnClick into OnCenterSelect, which sets CurId. Nearly every refresh method reads
 * CurId and the shared StarSoulData, so CurId must be set before they run. Button handlers only
 * check locally and send network messages; the screen redraws when level-up, item, sense or show
 * events arrive.
 */
using UnityEngine;
using Games.GlobeDefine;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Garrevex;
using Games;
using Games.Item;
using Games.FakeObject;

public class StarSoulLevelUpLogic : ComponentBase
{
    #region 界面控件
    UIGrid StarSoulUnitList;
    Transform gridTran;
    GameObject StarSoulUnitPrefab;
    Dictionary<int, StarSoulLvlItem> mStarSoulDict;       // 心法罗布
    GameObject mHideItemRoot;   // 隐藏子物体的根节点

    UIScrollView ScrollView;

    UIButton DisappearMaxLevel;
    GameObject DisappearSp;

    UILabel Name;
    CombatShow CombatList;
    UITexture FakeTexture;
    public FakeObject FakeObj = new FakeObject();
    GameObject MaxLevel;

    UILabel CurLevel;
    UILabel NextLevel;
    UILabel CurAttack;
    UILabel NextAttack;
    UILabel MoneyLabel;
    UILabel LevelUpDesc;

    GameObject MaxLevelPanel;
    UILabel Attack;

    GameObject UnLockLevel;
    UILabel UnLockDesc;
    GameObject UnLockItem;
    UIItemCtrl ItemCtrl;
    UILabel UnLockLabel;

    UIGrid SkillList;
    GameObject SkillPrefab;

    UIButton ShowBtn;

    UILabel ShowBtnLabel;
    UIButton DecomposeBtn;
    UIButton LevelUpBtn;
    GameObject LevelUpRedPoint;
    UIButton UnLockBtn;
    GameObject UnLockRedPoint = null;

    GameObject StarRoot;
    GameObject[] spriteStars;
    GameObject[] emptyStars;
    GameObject MaxIcon;
    GameObject StarEffectPrefab;
    GameObject StarEffectRoot;
    GameObject WuEffect;
    GameObject AttrEffectRoot;
    Transform[] StarEffectParent = new Transform[8];
    GameObject[] StarEffect = new GameObject[8];
    Transform[] AttrEffectParentArr = new Transform[4];
    GameObject[] AttrEffectArr = new GameObject[4];
    Transform[] AttrEffectParent = new Transform[2];
    /// <summary>
    /// Unit ID of the selected entry, -1 until one is chosen. SetStarSoulStar, SetStarSoulAttr and
    /// UpdateGotPathBtnState return early while it is below zero, and the table lookups in the
    /// other refresh methods find no row for it.
    /// </summary>
    int CurId = -1;
    int ShowId = -1;

    GameObject DecomposePanel;
    UIGrid DecomposeList;
    UIScrollView DecomposeScrollView;
    GameObject DecomposeItemPrefab;
    UILabel DecomposeSense;
    UILabel DecomposeAdd;
    UILabel DecomposeDesc;
    UIButton DecomposeOKBtn;
    int HaveCount;
    /// <summary>
    /// ID from the previous OnStarSoulBtnClick. While it is still -1 the click sound is skipped, so
    /// the automatic first selection on opening makes no sound.
    /// </summary>
    int lastSelectStarSoul = -1;

    CItem DecItem;
    UILabel m_HaveCount;
    /// <summary>
    /// Reads the player data pool on each access, so the current unit levels and unlock state are
    /// used whenever a refresh runs.
    /// </summary>
    private StarSoulData StarSoulData { get { return GameManager.gameManager.PlayerDataPool.StarSoulData; } }

    Transform LevelUpEffectParent;

    GameObject UnLockSkillEffectPrefab;
    Transform UnLockSkillEffectParent;
    List<GameObject> UnLockSkillEffect = new List<GameObject>();

    GameObject StarSoulUnLockEffectPrefab;
    Transform StarSoulUnLockEffectParent;

    GameObject DescPanel;
    UILabel DescTitle;
    UILabel DescLabel;
    /// <summary>
    /// Running total of the gain shown as +N on the decompose panel. ShowDecomposePanel resets it
    /// and adds the preselected items. OnDecomposeItemClick then adds or removes UseParam times
    /// ItemCount on each toggle.
    /// </summary>
    int DecAdd;
    UILabel m_JieLabel;
    UILabel m_TitleLabel1;
    UILabel m_TitleLabel2;

    GameObject AttrEffectPrefab;
    UILabel[] m_StarSoulAttrList = new UILabel[4];
    UILabel[] m_StarSoulAttrValueList = new UILabel[4];
    UILabel[] m_StarSoulNextAttrValueList = new UILabel[4];
    GameObject[] m_StarSoulNextAttrObjList = new GameObject[4];
    GameObject m_SaoGuangEffectPrefab;
    GameObject m_SaoGuangEffectPrefab2;
    GameObject m_SaoGuangEffectParent;
    GameObject m_SaoGuangEffectParent2;
    GameObject m_SaoGuangEffect;

    GameObject ItemEffect01;

    private const string EFFECT_NAME_ZhanDouli = "BG_ui_zhandouli_01_pop";

    List<Tab_StarSoulUnitBase> AllStarSoulList = new List<Tab_StarSoulUnitBase>();       //最后排序好的所有心法list

    UILabel m_popListLabel;
    UIPanel m_popListPanel;
    UISprite m_popListSign;
    bool Disappear;
    /// <summary>
    /// NowSelectID and NowLevel remember what SetStarSoulStar last drew. A star and attribute
    /// effect therefore plays only when the same unit is redrawn at a different level, not when the
    /// user switches to another unit.
    /// </summary>
    int NowSelectID;
    int NowLevel;
    UISprite m_RaceIcon;
    UIButton m_DescBtn;

    AttributeList m_attrlist;
    GameObject AttrRoot;

    List<Tab_HunJiangJiBanBase> m_StarSoulYokeList = new List<Tab_HunJiangJiBanBase>();

    // 道具显示类型
    int m_ItemCtrlBitNum = 0;
    int m_DecomposeItemCtrlBitNum = 0;

    // 初始显示的ID, 用于返回后保持与之前一致
    int m_CurSelectId = -1;

    GameObject m_RightTweenRoot;
    GameObject m_LeftTweenRoot;

    GameObject LevelUpEffect;
    GameObject StarSoulUnLockEffect;

    UIButton m_ShowBtn;

    // 用于打开获取途径界面
    GameObject m_GetPath;
    GetPathItem vScript;
    YokeInfoPanel m_YokeInfoPanel;

    // 筛选列表
    private enum SelectStarSoulType
    {
        ALL = 0,
        WHITE = 1,  //白
        BLUE, //蓝
        PURPLE,    //紫
        ORANGE,   //橙
        RED,      //红
        GOLDEN,   //金
        PINK,     //粉
        CAI,      //彩
    }
    /// <summary>
    /// Quality the left grid is filtered on. 0 means all; any other value is compared with
    /// Tab_StarSoulUnitBase.Quality in UpdateLeftStarSoulItem. The filter buttons pass 0 or a value
    /// from 3 to 8.
    /// </summary>
    int CurrentIndex = 0;

    // 跳转活动专题
    GameObject m_ActivityBtn; // 活动专题入口
    GameObject m_ActivityBtnRedPoint;
    UISprite m_ActivityIcon;
    UILabel m_ActivityNameLabel;
    UILabel m_ActivityTimeLimit;

    int m_UnlockCount = 0;
    #endregion

    /// <summary>
    /// Order matters here: InitBing must fill the control fields before anything else touches them.
    /// The star effects and the scan effect must exist before the explicit OnEnable call below,
    /// because the selection it triggers draws stars and it shows m_SaoGuangEffect.
    /// </summary>
    public override void Awake()
    {
        mStarSoulDict = new Dictionary<int, StarSoulLvlItem>();

        InitBing();

        m_ItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList(ItemShowTypeList.ShowTypeList_StarSoul);
        m_DecomposeItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList(ItemShowTypeList.ShowTypeList_StarSoulDecompose);
        // The hide-max-level toggle is restored from player preferences, and its tick sprite is
        // shown to match.
        Disappear = PlayerPreferenceData.StarSoulHideMaxLevel;
        DisappearSp.SetActive(Disappear);

        // Created once and kept hidden. UpdateBtn later turns it on only while the selected locked
        // unit can be unlocked, so it must exist before the first selection.
        StarSoulUnLockEffect = Object.Instantiate(StarSoulUnLockEffectPrefab, StarSoulUnLockEffectParent) as GameObject;
        StarSoulUnLockEffect.SetActive(false);
        // isInit forces a full grid build even though no unit is selected yet.
        UpdateLeftStarSoulItem(true);

        InitDecomposePanel();
        InitStarEffect();
        m_SaoGuangEffect = Object.Instantiate(m_SaoGuangEffectPrefab, m_SaoGuangEffectParent.transform) as GameObject;
        NGUITools.AddChild(m_SaoGuangEffectParent2, m_SaoGuangEffectPrefab2);

        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_chibang_01", WuEffect, 0, "WuEffect");
        // OnEnable is invoked here directly, so events are registered and a unit is chosen as soon
        // as the controls and effects exist.
        this.OnEnable();

        // 信息及列表动画
        UIAnimationUtil.Animation_6(m_RightTweenRoot, 280f, 0.3f);
        // Both roots use the same animation helper and duration, with opposite-sign offsets for
        // the right and left sides.
        UIAnimationUtil.Animation_6(m_LeftTweenRoot, -200f, 0.3f);

        // The activity entry's visibility is set first, because InitActivityMenuData fills the
        // icon and name only when the button ended up active.
        ShowActivityItemBtn();
        InitActivityMenuData();
	    CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        // Each registration is paired with an UnRegisterEvent of the same handler in OnDisable, so
        // handlers do not stack up across repeated enables.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_StarSoulLevelUp, OnLevelUp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowStarSoul, OnSelect);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateSense, OnAddSense);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, UpdateRightPanel);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ResetStarSoulSC, ReSetScrollViewPos);
        // Chooses the unit to show before the model update below, which reads CurId.
        OnPanelOnEnable();

        m_SaoGuangEffect.SetActive(true);
        UpdateModel();
        // UpdateRongLianData is a one-shot flag. Red points are refreshed once and the flag is
        // cleared, so later enables skip this work until the data sets the flag again.
        if (StarSoulData.UpdateRongLianData)
        {
            UpdateRedPoint();
            UpdateBtnRedPoint();
            StarSoulData.UpdateRongLianData = false;
        }
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_StarSoulLevelUp, OnLevelUp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowStarSoul, OnSelect);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateSense, OnAddSense);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, UpdateRightPanel);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ResetStarSoulSC, ReSetScrollViewPos);

        // Pooled unlock effects and the fixed star and attribute effects are hidden so none
        // replays when the panel is shown again. The effects created with group name SkillEffect
        // in OnLevelUp are removed by group.
        for (int i = 0; i < UnLockSkillEffect.Count; i++)
        {
            UnLockSkillEffect[i].SetActive(false);
        }

        for (int i = 0; i < StarEffect.Length; i++)
        {
            StarEffect[i].SetActive(false);
        }
        for (int i = 0; i < AttrEffectArr.Length; i++)
        {
            AttrEffectArr[i].SetActive(false);
        }
        EffectManager.Instance.RemoveByGroupName("SkillEffect");
    }

    public override void Update()
    {
        // Runs every frame to follow the activity's open state and its countdown text.
        ShowActivityItemBtn();
    }

    /// <summary>
    /// StarEffectRoot needs at least eight children and AttrEffectRoot at least four, or
    /// GetChild(i) fails. Each child gets one hidden effect instance, indexed the same way as the
    /// star slots used in SetStarSoulStar.
    /// </summary>
    void InitStarEffect()
    {
        Transform root;
        root = StarEffectRoot.transform;
        for (int i = 0; i < StarEffectParent.Length; i++)
        {
            StarEffectParent[i] = root.GetChild(i);
            StarEffect[i] = Instantiate(StarEffectPrefab, StarEffectParent[i]) as GameObject;
            StarEffect[i].SetActive(false);
        }

        root = AttrEffectRoot.transform;
        for (int i = 0; i < AttrEffectParentArr.Length; i++)
        {
            AttrEffectParentArr[i] = root.GetChild(i);
            AttrEffectArr[i] = Instantiate(AttrEffectPrefab, AttrEffectParentArr[i]) as GameObject;
            AttrEffectArr[i].SetActive(false);
        }
    }

    /// <summary>
    /// Every control is taken by a fixed index from the AttributeList lists. These indices must
    /// match the order set up on the prefab, otherwise a field gets null or a different object.
    /// </summary>
    void InitBing()
    {
        m_attrlist = GetAttrList();
        FakeTexture = m_attrlist.m_lstTexture[0];
        StarSoulUnitList = m_attrlist.m_lstGameObj[0].GetComponent<UIGrid>();
        gridTran = StarSoulUnitList.transform;
        StarSoulUnitPrefab = m_attrlist.m_lstGameObj[1];
        ScrollView = m_attrlist.m_lstGameObj[2].GetComponent<UIScrollView>();
        m_RightTweenRoot = m_attrlist.m_lstGameObj[3];
        DisappearMaxLevel = m_attrlist.m_lstGameObj[4].GetComponent<UIButton>();
        DisappearSp = m_attrlist.m_lstGameObj[5];
        Name = m_attrlist.m_lstGameObj[6].GetComponent<UILabel>();
        // The combat display is instantiated from the template in slot 65 under slot 7, rather
        // than read from the list directly. It is given a CombatShow component if it has none.
        GameObject combatObj = NGUITools.AddChild(m_attrlist.m_lstGameObj[7], m_attrlist.m_lstGameObj[65]);
        CombatList = CheckAndAddComp<CombatShow>(combatObj);
        m_LeftTweenRoot = m_attrlist.m_lstGameObj[8];
        CurLevel = m_attrlist.m_lstGameObj[11].GetComponent<UILabel>();
        NextLevel = m_attrlist.m_lstGameObj[12].GetComponent<UILabel>();
        CurAttack = m_attrlist.m_lstGameObj[13].GetComponent<UILabel>();
        NextAttack = m_attrlist.m_lstGameObj[14].GetComponent<UILabel>();
        MoneyLabel = m_attrlist.m_lstGameObj[15].GetComponent<UILabel>();
        LevelUpDesc = m_attrlist.m_lstGameObj[16].GetComponent<UILabel>();
        Attack = m_attrlist.m_lstGameObj[18].GetComponent<UILabel>();

        UnLockDesc = m_attrlist.m_lstGameObj[21].GetComponent<UILabel>();
        UnLockItem = m_attrlist.m_lstGameObj[22];
        ItemCtrl = CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[23].gameObject);
        SkillList = m_attrlist.m_lstGameObj[24].GetComponent<UIGrid>();
        SkillPrefab = m_attrlist.m_lstGameObj[25];
        LevelUpRedPoint = m_attrlist.m_lstGameObj[30];
        DecomposePanel = m_attrlist.m_lstGameObj[40];
        DecomposeList = m_attrlist.m_lstGameObj[41].GetComponent<UIGrid>();
        DecomposeScrollView = m_attrlist.m_lstGameObj[42].GetComponent<UIScrollView>();
        DecomposeItemPrefab = m_attrlist.m_lstGameObj[43];
        DecomposeSense = m_attrlist.m_lstGameObj[44].GetComponent<UILabel>();
        DecomposeAdd = m_attrlist.m_lstGameObj[45].GetComponent<UILabel>();
        DecomposeDesc = m_attrlist.m_lstGameObj[46].GetComponent<UILabel>();
        DecomposeOKBtn = m_attrlist.m_lstGameObj[47].GetComponent<UIButton>();

        LevelUpEffectParent = m_attrlist.m_lstGameObj[49].transform;
        UnLockSkillEffectPrefab = m_attrlist.m_lstGameObj[50];
        UnLockSkillEffectParent = m_attrlist.m_lstGameObj[51].transform;

        StarSoulUnLockEffectPrefab = m_attrlist.m_lstGameObj[52];
        StarSoulUnLockEffectParent = m_attrlist.m_lstGameObj[53].transform;

        DescPanel = m_attrlist.m_lstGameObj[54];
        DescTitle = m_attrlist.m_lstGameObj[55].GetComponent<UILabel>();
        DescLabel = m_attrlist.m_lstGameObj[56].GetComponent<UILabel>();
        AttrEffectPrefab = m_attrlist.m_lstGameObj[57];
        AttrEffectParent[0] = m_attrlist.m_lstGameObj[58].transform;
        AttrEffectParent[1] = m_attrlist.m_lstGameObj[59].transform;

        m_popListLabel = m_attrlist.m_lstGameObj[60].GetComponent<UILabel>();
        m_popListPanel = m_attrlist.m_lstGameObj[61].GetComponent<UIPanel>();
        m_popListPanel.gameObject.SetActive(false);

        m_SaoGuangEffectPrefab = m_attrlist.m_lstGameObj[63];
        m_SaoGuangEffectParent = m_attrlist.m_lstGameObj[62];
        m_popListSign = m_attrlist.m_lstGameObj[64].GetComponent<UISprite>();

        UnLockRedPoint = m_attrlist.m_lstGameObj[66];
        m_SaoGuangEffectParent2 = m_attrlist.m_lstGameObj[68];
        AttrRoot = m_attrlist.m_lstGameObj[70];

        StarRoot = m_attrlist.m_lstGameObj[71];
        spriteStars = new GameObject[8];
        emptyStars = new GameObject[8];

        Transform tTran = StarRoot.transform;
        // Each of the first eight children of StarRoot holds a filled star at child 0 and an empty
        // marker at child 1. This matches the eight-star cycle in SetStarSoulStar.
        for (int i = 0; i < 8; i++)
        {
            Transform sttmp = tTran.GetChild(i);
            spriteStars[i] = sttmp.GetChild(0).gameObject;
            emptyStars[i] = sttmp.GetChild(1).gameObject;
        }
        m_YokeInfoPanel = CheckAndAddComp<YokeInfoPanel>(m_attrlist.m_lstGameObj[73]);
        MaxIcon = m_attrlist.m_lstGameObj[81];
        StarEffectPrefab = m_attrlist.m_lstGameObj[82];
        StarEffectRoot = m_attrlist.m_lstGameObj[83];
        AttrEffectRoot = m_attrlist.m_lstGameObj[84];
        ItemEffect01 = m_attrlist.m_lstGameObj[85];
        WuEffect = m_attrlist.m_lstGameObj[86];
        m_GetPath = m_attrlist.m_lstGameObj[87];
        m_SaoGuangEffectPrefab2 = m_attrlist.m_lstGameObj[88];
        mHideItemRoot = m_attrlist.m_lstGameObj[89];

        m_ActivityBtn = m_attrlist.m_lstGameObj[90];
        m_ActivityBtnRedPoint = m_attrlist.m_lstGameObj[91];

        m_RaceIcon = m_attrlist.m_lstSprite[0];
        ShowBtnLabel = m_attrlist.m_lstLabel[0];
        m_HaveCount = m_attrlist.m_lstLabel[1];
        m_JieLabel = m_attrlist.m_lstLabel[2];
        m_TitleLabel1 = m_attrlist.m_lstLabel[3];
        m_TitleLabel2 = m_attrlist.m_lstLabel[4];
        UnLockLabel = m_attrlist.m_lstLabel[5];
        UnLockLabel.text = StrDictionary.GetClientDictionaryString(11831);
        m_ActivityNameLabel = m_attrlist.m_lstLabel[6];
        m_ActivityTimeLimit = m_attrlist.m_lstLabel[7];

        m_ActivityIcon = m_attrlist.m_lstSprite[1];
        #region 注册点击事件
        m_DescBtn = m_attrlist.m_lstUIButton[0];
        m_DescBtn.onClick.Add(new EventDelegate(OnShowDescPanelBtnClick));
        UIButton closeDescBtn = m_attrlist.m_lstUIButton[1];
        closeDescBtn.onClick.Add(new EventDelegate(OnCloseDescPanelBtnClick));
        UIButton disappearMaxLevelBtn = m_attrlist.m_lstUIButton[2];
        disappearMaxLevelBtn.onClick.Add(new EventDelegate(OnHideBtnClick));

        // btn0 and list slot 7 toggle the quality dropdown; btn1 to btn7 each apply one quality
        // filter.
        UIButton btn0 = m_attrlist.m_lstUIButton[3];
        UIButton btn1 = m_attrlist.m_lstUIButton[4];
        UIButton btn2 = m_attrlist.m_lstUIButton[5];
        UIButton btn3 = m_attrlist.m_lstUIButton[6];
        UIButton btn4 = m_attrlist.m_lstUIButton[14];
        UIButton btn5 = m_attrlist.m_lstUIButton[15];
        UIButton btn6 = m_attrlist.m_lstUIButton[16];
        UIButton btn7 = m_attrlist.m_lstUIButton[17];

        btn0.onClick.Add(new EventDelegate(OnSelectListClick0));
        btn1.onClick.Add(new EventDelegate(OnSelectListClick1));
        btn2.onClick.Add(new EventDelegate(OnSelectListClick2));
        btn3.onClick.Add(new EventDelegate(OnSelectListClick3));
        btn4.onClick.Add(new EventDelegate(OnSelectListClick4));
        btn5.onClick.Add(new EventDelegate(OnSelectListClick5));
        btn6.onClick.Add(new EventDelegate(OnSelectListClick6));
        btn7.onClick.Add(new EventDelegate(OnSelectListClick7));

        m_attrlist.m_lstUIButton[7].onClick.Add(new EventDelegate(OnSelectListClick0));
        m_attrlist.m_lstUIButton[20].onClick.Add(new EventDelegate(OnOpenYokeInfoPanelBtnClick));

        m_attrlist.m_lstUIButton[22].onClick.Add(new EventDelegate(OnCloseDescPanelBtnClick));
        LevelUpBtn = m_attrlist.m_lstUIButton[10];
        LevelUpBtn.onClick.Add(new EventDelegate(OnLevelUpBtnClick));
        UnLockBtn = m_attrlist.m_lstUIButton[11];
        UnLockBtn.onClick.Add(new EventDelegate(OnUnLockBtnClick));
        DecomposeOKBtn = m_attrlist.m_lstUIButton[12];
        DecomposeOKBtn.onClick.Add(new EventDelegate(OnDecomposeOKBtnClick));
        UIButton btnCancle = m_attrlist.m_lstUIButton[13];
        btnCancle.onClick.Add(new EventDelegate(CloseDecomposePanelPanel));
        m_ShowBtn = m_attrlist.m_lstUIButton[18].GetComponent<UIButton>();
        m_ShowBtn.onClick.Add(new EventDelegate(OnShowBtnClick));

        // Each child of AttrRoot is one attribute row: its own label, child 0 for the current
        // value and child 1 for the next-level value. The arrays hold four rows, so the root must
        // have at most four children.
        Transform trans = AttrRoot.transform;
        for (int i = 0; i < trans.childCount; i++)
        {
            Transform tmp = trans.GetChild(i);
            m_StarSoulAttrList[i] = tmp.GetComponent<UILabel>();
            m_StarSoulAttrValueList[i] = tmp.GetChild(0).GetComponent<UILabel>();
            m_StarSoulNextAttrValueList[i] = tmp.GetChild(1).GetComponent<UILabel>();
            m_StarSoulNextAttrObjList[i] = tmp.GetChild(1).gameObject;
        }
        #endregion

        m_ActivityBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnActivityBtnClick));
    }

    /// <summary>
    /// 是否默认定位
    /// </summary>
    private void OnPanelOnEnable()
    {

        // The cached UI info packs a state into the last two decimal digits and an ID above them;
        // OnCenterSelect writes ID*100+1. For 120301 this gives state 1 and ID 1203, which
        // restores that unit. Otherwise the last selection made in this session is kept, or -1
        // lets GetSelectId choose.
        int nCacheUIInfo = UIManager.GetCacheUIInfo();
        int cacheState = nCacheUIInfo % 100;
        int cacheValue = Mathf.Max(0, nCacheUIInfo / 100);
        int id = -1;
        if (cacheState == 1)
        {
            id = cacheValue;
        }
        else if (m_CurSelectId != -1)
        {
            id = m_CurSelectId;
        }
        ChoseBtn(id);
    }

    /// <summary>
    /// Resolves the ID through the priority rules in GetSelectId, then scrolls to that unit and
    /// selects it.
    /// </summary>
    void ChoseBtn(int nId = -1)
    {
        int id = GetSelectId(nId);
        ReSetScrollViewPos(id);
    }

    /// <summary>
    /// Also handles Event_ResetStarSoulSC. An ID not present in the grid, such as -1 or a unit
    /// hidden by the filter, is still selected but causes no scrolling.
    /// </summary>
    void ReSetScrollViewPos(int id)
    {
        ScrollView.ResetPosition();
        // 点击后矫正页面
        //判断是否有port节点，如没有就调用OnStarSoulBtnClick返回，如果有继续执行以下代码
        if (!mStarSoulDict.ContainsKey(id))
        {
            OnStarSoulBtnClick(id);
            return;
        }

        //获取port节点
        Transform portStarTrans = mStarSoulDict[id].transform;
        // 计算首个显示的是第几个心法
        int firstShowIndex = Mathf.RoundToInt(-portStarTrans.transform.localPosition.y / StarSoulUnitList.cellHeight);
        // Grid rows run downward with negative y, so the row index is -y divided by cellHeight.
        // With cellHeight 100, an item at y = -700 is row 7.
        int total = mStarSoulDict.Count;
        //判断当前坐标是否超出客户端显示最大坐标，如果没有跳出，如果有进行以下代码
        if (firstShowIndex > 3 && portStarTrans.gameObject.activeSelf)
        {
            //记录当前localPosition值
            Vector3 moveVec = portStarTrans.transform.localPosition;
            // Only an active row past index 3 moves the view. With 12 items and row 7, 12-7 = 5 >
            // 3, so the panel goes to 100*(7-2) = 500, which leaves two rows visible above. With
            // 10 items, 10-7 = 3, so the panel goes to the bottom at 100*(10-5)+11 = 511.
            if (total - firstShowIndex > 3)
            {
                // 留出上方显示一部分心法
                moveVec.y = StarSoulUnitList.cellHeight * (firstShowIndex - 2);
            }
            else
            {
                // 将滚动条拉到最下
                moveVec.y = StarSoulUnitList.cellHeight * (total - 5) + 11f;
            }
            // x is fixed at 40, and SpringPanel eases the scroll panel to this position with
            // strength 10.
            moveVec.x = 40;
            SpringPanel.Begin(ScrollView.gameObject, moveVec, 10f);
        }

        OnStarSoulBtnClick(id);
    }

    /// <summary>
    /// Priority order: a positive needId first; then the first unit met that is locked (level below
    /// zero) but can be unlocked; then the first unit that can level up; then
    /// StarSoulData.SelectId; otherwise -1. Only positive IDs count at each step, and "first"
    /// follows the dictionary's enumeration order. Only units in mStarSoulDict, the current grid,
    /// are scanned.
    /// </summary>
    int GetSelectId(int needId = -1)
    {
        int unLockId = -1;
        int levelUpId = -1;
        int unlockedId = -1;
        int selectId = StarSoulData.SelectId;
        int defaultId = -1;

        foreach (int key in mStarSoulDict.Keys)
        {
            StarSoulLvlItem item = mStarSoulDict[key];

            // 拥有可解锁时默认选中可解锁
            if (StarSoulData.GetStarSoulLevel(item.GetID()) < 0 &&
                unLockId < 0 &&
                StarSoulData.CanStarSoulUnLock(item.GetID()))
            {
                unLockId = item.GetID();
            }

            // 拥有可升级心法时默认选中可升级
            if (levelUpId < 0 &&
                StarSoulData.CanStarSoulUnitLevelUp(item.GetID()))
            {
                levelUpId = item.GetID();
            }
        }

        if (needId > 0)
        {
            return needId;
        }
        else if (unLockId > 0)
        {
            return unLockId;
        }
        else if (levelUpId > 0)
        {
            return levelUpId;
        }
        else if (unlockedId > 0)
        {
            return unlockedId;
        }
        else if (selectId > 0)
        {
            return selectId;
        }
        else
        {
            return defaultId;
        }
    }

    /// <summary>
    /// Uses the same unlockable test as GetSelectId. OnLevelUp calls it to decide whether the next
    /// selection should move on to another unlockable unit.
    /// </summary>
    bool IsContainCanUnlock()
    {
        foreach (int key in mStarSoulDict.Keys)
        {
            StarSoulLvlItem item = mStarSoulDict[key];

            // 拥有可解锁时默认选中可解锁
            if (StarSoulData.GetStarSoulLevel(item.GetID()) < 0 &&
                StarSoulData.CanStarSoulUnLock(item.GetID()))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Handles Event_StarSoulLevelUp. Only the selected unit is redrawn; an event for another ID
    /// returns at once, and so does a locked level or a missing table row.
    /// </summary>
    void OnLevelUp(int nId)
    {
        if (CurId != nId)
        {
            return;
        }

        // curId holds the new level of CurId, not an ID.
        int curId = StarSoulData.GetStarSoulLevel(CurId);
        if (curId < 0)
        {
            return;
        }

        Tab_StarSoulUnitBase data = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(CurId);
        if (null == data)
        {
            return;
        }

        bool chgGrid = false;
        // A level of exactly 1 is taken as the unlock case. The grid is then rebuilt so sorting
        // and counts change, the right-side and skill level-up effects are skipped, and a unit is
        // chosen again at the end.
        if (1 == curId && 1 != nId)
        {
            chgGrid = true;
        }

        // 解锁刷新
        if (chgGrid)
        {
            UpdateLeftStarSoulItem(false, nId, true);
        }
        else
        {
            UpdateLeftStarSoulItem(false, nId);
        }
        // Only the red point of the item with this ID is refreshed.
        UpdateRedPoint(nId);

        // 详情刷新
        UpdateRightPanel();
        GameManager.gameManager.SoundManager.PlaySoundEffect(23015);

        // The left-side effect plays for every level still below MaxLevel, the unlock case
        // included.
        if (curId < data.MaxLevel)
        {
            // 左侧星魂光效
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01", ItemEffect01, 0, "SkillEffect", 1000);
        }

        if (!chgGrid)
        {
            // 右侧等级上升光效特效
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_shenpu_03_shengjie", LevelUpEffectParent.gameObject, 0, "SkillEffect", 2000);
        }

        if (!chgGrid)
        {
            // 技能上升光效特效
            int unLockCount = 0;
            // InitSkillPanel names each skill icon after its skill ID, so the name is parsed back
            // to find skills whose UnLockLevel equals the new level. For example, reaching level 9
            // lights each icon whose skill unlocks at 9.
            Transform trans = SkillList.transform;
            for (int i = 0, childCount = trans.childCount; i < childCount; i++)
            {
                Transform child = trans.GetChild(i);
                int id = -1;

                if (int.TryParse(child.name, out id))
                {
                    Tab_StarSoulSkill data1 = DataInstance<Tab_StarSoulSkill>.Instance.GetDataById(id);
                    if (null == data1)
                    {
                        Debug.LogError(string.Format("{0} 在StarSoulSkill表中未配置", id));
                        continue;
                    }
                    if (data1.UnLockLevel == curId)
                    {
                        Transform icon = child.Find("Icon");
                        if (null != icon)
                        {

                            // Effects are pooled in UnLockSkillEffect. The first unLockCount
                            // entries are reparented onto this icon, and a new instance is added
                            // only when the pool runs out.
                            GameObject effect = null;
                            if (unLockCount < UnLockSkillEffect.Count)
                            {
                                effect = UnLockSkillEffect[unLockCount];
                                UITool.SetParent(effect.transform, icon);
                            }
                            else
                            {
                                effect = Instantiate(UnLockSkillEffectPrefab, icon) as GameObject;
                                UnLockSkillEffect.Add(effect);
                            }

                            unLockCount++;
                            effect.SetActive(false);
                            effect.SetActive(true); // 不设置false 下次设置没有作用
                        }
                    }
                }
            }
        }

        // After an unlock, another unlockable unit is chosen through the normal priority if one
        // exists; otherwise the newly unlocked unit stays selected.
        if (chgGrid)
        {
            if (IsContainCanUnlock())
            {
                ChoseBtn();
            }
            else
            {
                ChoseBtn(nId);
            }
        }
    }

    /// <summary>
    /// Handles Event_ShowStarSoul. It shows a tip with the name of StarSoulData.SelectId, tells
    /// every grid item which unit that is, and refreshes the buttons.
    /// </summary>
    void OnSelect()
    {
        Tab_StarSoulUnitBase data = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(StarSoulData.SelectId);
        if (null != data)
        {
            MessageTipManager.ShowTips(11955, data.Name);
        }
        foreach (int key in mStarSoulDict.Keys)
        {
            mStarSoulDict[key].SetBattleStarSoul(StarSoulData.SelectId);
        }
        UpdateBtn();
    }

    public void OnShowDescPanelBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        ShowDescPanel();
    }

    public void OnCloseDescPanelBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        CloseDescPanel();
    }

    /// <summary>
    /// The get-path entry appears only for a locked unit (level exactly -1) whose config has a
    /// GetPathStrId other than -1 and a matching GetPath row. A missing config or GetPath row
    /// returns without changing the entry's visibility.
    /// </summary>
    void UpdateGotPathBtnState()
    {
        if (CurId < 0) return;
        if (StarSoulData.GetStarSoulLevel(CurId) == -1)
        {
            Tab_StarSoulUnitBase tabConfig = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(CurId);
            if (null == tabConfig) return;
            if (tabConfig.GetPathStrId == -1)
            {
                m_GetPath.gameObject.SetActive(false);
                return;
            }
            Garrevex.Tab_GetPathBase GetPathConfig = Garrevex.DataInstance<Garrevex.Tab_GetPathBase>.Instance.GetDataById(tabConfig.GetPathId);
            if (null == GetPathConfig) return;
            m_GetPath.gameObject.SetActive(true);
            // The GetPathItem component is added on first use and re-initialised on every call
            // with the unit's path text.
            vScript = CheckAndAddComp<GetPathItem>(m_GetPath);
            vScript.InitItem(GetPathConfig, -1, -1, false, false, true, StrDictionary.GetClientDictionaryString(tabConfig.GetPathStrId));
        }
        else
        {
            m_GetPath.gameObject.SetActive(false);
        }
    }

    void CloseDescPanel()
    {
        DescPanel.SetActive(false);
    }

    /// <summary>
    /// Handles Event_UpdateSense. Every item's red point is refreshed, because a currency change
    /// can affect any unit's level-up state.
    /// </summary>
    void OnAddSense()
    {
        UpdateRedPoint();
        UpdateRightPanel();
    }
    #region 点击解锁&升级
    /// <summary>
    /// OnCenterSelect sets CurId first; the stars, attributes, item highlight and get-path entry
    /// drawn after it all read that value.
    /// </summary>
    public void OnStarSoulBtnClick(int StarSoulUnitBaseId)
    {
        if (-1 != lastSelectStarSoul)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }

        OnCenterSelect(StarSoulUnitBaseId);
        SetStarSoulStar();
        SetStarSoulAttr();
        SetSelectItemState();
        UpdateGotPathBtnState();

        lastSelectStarSoul = StarSoulUnitBaseId;
    }

    // 点击选中,点击滚动到中心
    public void OnCenterSelect(int StarSoulUnitBaseId)
    {
        // The right side and the model are redrawn right after CurId changes, and the choice is
        // remembered in m_CurSelectId for the next enable.
        CurId = StarSoulUnitBaseId;
        UpdateRightPanel();
        UpdateModel();

        m_CurSelectId = StarSoulUnitBaseId;
        // Stored as ID*100+1, for example 1203 as 120301. OnPanelOnEnable reads state 1 back and
        // restores this unit.
        UIManager.AddCacheUIInfo(StarSoulUnitBaseId * 100 + 1);
    }
    
    public void OnShowBtnClick()
    {
        // The model request is sent only if StarSoulData allows switching to this unit. UpdateBtn
        // sets the button's enabled state.
        if (!StarSoulData.CanChangeModel(CurId))
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        Garrevex.CG_ShowStarSoulModel msg = new Garrevex.CG_ShowStarSoulModel();
        msg.m_Index = CurId;
        Garrevex.NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Collects the GUIDs of slots that hold an item, are selected and still pass the decompose
    /// check. When none qualify nothing is sent and the panel stays open.
    /// </summary>
    public void OnDecomposeOKBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        List<long> ItemIdList = new List<long>();
        Transform trans = DecomposeList.transform;
        for (int i = 0; i < trans.childCount; i++)
        {
            UIItemCtrl decomposeCtrl = CheckAndAddComp<UIItemCtrl>((trans.GetChild(i).gameObject));
            if (null != decomposeCtrl && null != decomposeCtrl.Item && decomposeCtrl.IsSelect && StarSoulData.CanItemDecomposeByStarSoul(decomposeCtrl.Item.ItemId))
            {
                ItemIdList.Add(decomposeCtrl.Item.ItemGuid);
            }
        }

        if (ItemIdList.Count <= 0)
        {
            return;
        }
        Garrevex.CG_DecomposeStarSoulItem msg = new Garrevex.CG_DecomposeStarSoulItem();
        msg.List.AddRange(ItemIdList);
        Garrevex.NetworkSystem.Instance.SendMessage(msg);

        UIAnimationUtil.CommonCloseUI(DecomposePanel, CloseDecomposePanelPanel);
    }

    private void CloseDecomposePanelPanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        DecomposePanel.SetActive(false);
    }

    public void OnDecomposeItemClick(GameObject go)
    {
        UIItemCtrl ctrl = CheckAndAddComp<UIItemCtrl>(go);
        if (null == ctrl)
        {
            return;
        }
        if (null == ctrl.Item)
        {
            return;
        }

        bool select = !ctrl.IsSelect;
        ctrl.SetSelect(select);
        if (select)
        {
            // A slot of 5 items with UseParam 20 adds 100 when selected and removes the same 100
            // when cleared, so repeated toggling keeps DecAdd consistent.
            DecAdd += ctrl.Item.ItemCount * ctrl.Item.GetCommonItemTab.UseParam;
        }
        else
        {
            DecAdd -= ctrl.Item.ItemCount * ctrl.Item.GetCommonItemTab.UseParam;
        }
        DecomposeAdd.gameObject.SetActive(DecAdd > 0);
        UIManager.SetLabel(DecomposeAdd, "+" + DecAdd.ToString());
        // Confirm can be clicked only while the total gain is positive.
        DecomposeOKBtn.isEnabled = DecAdd > 0;
    }

    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        CloseDecomposePanelPanel();
    }

    public void OnLevelUpBtnClick()
    {
        // Both this and the unlock button check the rule locally and show a tip instead of
        // sending. The screen is redrawn in OnLevelUp, not here.
        if (!StarSoulData.CanStarSoulUnitLevelUp(CurId))
        {
            MessageTipManager.ShowTips(2001057);//材料不足
            return;
        }
        Garrevex.CG_StarSoulLevelUp msg = new Garrevex.CG_StarSoulLevelUp();
        msg.Id = CurId;
        Garrevex.NetworkSystem.Instance.SendMessage(msg);
    }

    public void OnUnLockBtnClick()
    {
        if (!StarSoulData.CanStarSoulUnLock(CurId))
        {
            MessageTipManager.ShowTips(2001058);//材料不足
            return;
        }
        Garrevex.CG_UnLockStarSoulUnit msg = new Garrevex.CG_UnLockStarSoulUnit();
        msg.Id = CurId;
        Garrevex.NetworkSystem.Instance.SendMessage(msg);
    }

    public void OnHideBtnClick()
    {
        // Flips and saves the hide-max-level choice, then repositions the grid and runs the
        // selection priority again.
        Disappear = !Disappear;
        PlayerPreferenceData.StarSoulHideMaxLevel = Disappear;
        StarSoulUnitList.Reposition();
        ScrollView.ResetPosition();
        ChoseBtn();
        DisappearSp.SetActive(Disappear);
    }
    #endregion

    #region 左侧刷新列表
    /// <summary>
    /// A row is listed when IsShowOnUI is set and the unit has an ID of at most 10000, a level
    /// above zero, or can be unlocked now. The shared AllStarSoulList is cleared and returned, so
    /// every caller gets the same list instance, which the next call overwrites.
    /// </summary>
    List<Tab_StarSoulUnitBase> SortingStarSoulItem()
    {
        AllStarSoulList.Clear();
        List<Tab_StarSoulUnitBase> StarSoulList = DataInstance<Tab_StarSoulUnitBase>.Instance.ListData;
        for (int i = 0; i < StarSoulList.Count; i++)
        {
            if (StarSoulList[i].IsShowOnUI)
            {
                int curLevel = StarSoulData.GetStarSoulLevel(StarSoulList[i].ID);
                if (StarSoulList[i].ID <= 10000 || curLevel > 0 || StarSoulData.CanStarSoulUnLock(StarSoulList[i].ID))
                {
                    AllStarSoulList.Add(StarSoulList[i]);
                }
            }
        }

        AllStarSoulList.Sort(sort);
        return AllStarSoulList;
    }

    /// <summary>
    /// Sorting is descending on Quality*10,000,000 + level*10,000 + ID, with negative levels
    /// counted as 0. For example, quality 5, level 3 and ID 1201 give 50,031,201. When exactly one
    /// of the pair has a level above zero, that one gets 10,000,000,000 extra, so levelled units
    /// come before level-0 or locked ones.
    /// </summary>
    private int sort(Tab_StarSoulUnitBase x, Tab_StarSoulUnitBase y)
    {
        //x.Quality * 10000000 +  当前等级 * 10000 + ID
        int curXLevel = StarSoulData.GetStarSoulLevel(x.ID);
        int curYLevel = StarSoulData.GetStarSoulLevel(y.ID);
        long x1 = 0;
        long y1 = 0;
        if (curYLevel <= 0 || curXLevel <= 0)
        {
            if (curXLevel >= 0 || curYLevel >= 0)
            {
                if (curXLevel > 0)
                {
                    x1 = 10000000000;
                }
                else if(curYLevel > 0)
                {
                    y1 = 10000000000;
                }
            }
        }
        curXLevel = curXLevel < 0 ? 0 : curXLevel;
        curYLevel = curYLevel < 0 ? 0 : curYLevel;
        x1 += x.Quality * 10000000 + curXLevel * 10000 + x.ID;
        y1 += y.Quality * 10000000 + curYLevel * 10000 + y.ID;
        // Returns 1 when y ranks higher, so List.Sort puts larger keys first. Equal keys
        // return 0.
        return y1.CompareTo(x1);

    }

    /// <summary>
    /// Orders by Quality, then level, then ID, each descending, and returns the difference as the
    /// comparison result.
    /// </summary>
    public int CompareUnlockUnit(Tab_StarSoulUnitBase x, Tab_StarSoulUnitBase y)
    {
        int xLevel = StarSoulData.GetStarSoulLevel(x.ID);
        int yLevel = StarSoulData.GetStarSoulLevel(y.ID);
        if (x.Quality != y.Quality)
        {
            return y.Quality - x.Quality;
        }
        else if (xLevel != yLevel)
        {
            return yLevel - xLevel;
        }
        else
        {
            return y.ID - x.ID;
        }
    }

    /// <summary>
    /// Uses the same order as CompareUnlockUnit, with the attack-based score from GetCombatValue in
    /// place of the level.
    /// </summary>
    public int CompareLockUnit(Tab_StarSoulUnitBase x, Tab_StarSoulUnitBase y)
    {
        int xLevel = GetCombatValue(x);
        int yLevel = GetCombatValue(y);
        if (x.Quality != y.Quality)
        {
            return y.Quality - x.Quality;
        }
        else if (xLevel != yLevel)
        {
            return yLevel - xLevel;
        }
        else
        {
            return y.ID - x.ID;
        }
    }

    /// <summary>
    /// The grid is rebuilt only when no levelId is passed, on init, or when chgGrid is set. A plain
    /// level-up passes only levelId: the existing items are kept, and only the count, stars,
    /// attributes and highlight are refreshed.
    /// </summary>
    void UpdateLeftStarSoulItem(bool isInit = false, int levelId = -1, bool chgGrid = false)
    {
        // 重排
        List<Tab_StarSoulUnitBase> StarSoulList = SortingStarSoulItem();

        // 判断是否需要刷新排序，或者刷新是否需要回到中心
        bool needChgGrid = levelId == -1 || isInit || chgGrid;

        // 排序完生成icon
        if (needChgGrid)
        {
            // 先隐藏, 再回收
            NGUITools.HideChildren(gridTran, mHideItemRoot, 0);
            for (int i = 0; i < StarSoulList.Count; i++)
            {
                Tab_StarSoulUnitBase configData = StarSoulList[i];
                GameObject go = null;
                // A unit must pass IsShowCondition and the quality filter. One that fails the
                // filter is dropped from mStarSoulDict, so GetSelectId and the red-point updates
                // ignore it. Entries are keyed by ID and overwritten on each rebuild.
                if (IsShowCondition(configData))
                {
                    if (CurrentIndex <= 0 || CurrentIndex == configData.Quality)
                    {                     
                        go = NGUITools.GetChild(gridTran, mHideItemRoot, StarSoulUnitPrefab);
                        StarSoulLvlItem item = CheckAndAddComp<StarSoulLvlItem>(go);
                        item.SetData(StarSoulList[i], OnStarSoulBtnClick);
                        item.UpdateInfo();
                        mStarSoulDict[configData.ID] = item;
                    }
                    else
                    {
                        if (mStarSoulDict.ContainsKey(configData.ID))
                        {
                            mStarSoulDict.Remove(configData.ID);
                        }
                    }
                    
                }
            }
        }
        UpdateStarSoulCountLab(StarSoulList);
        SetStarSoulStar();
        SetStarSoulAttr();
        SetSelectItemState();
        UpdateGotPathBtnState();
        // Reset and reposition run after all items are placed, so the grid lays out the new order.
        if (needChgGrid)
        {
            ScrollView.ResetPosition();
            StarSoulUnitList.Reposition();
        }
    }

    /// <summary>
    /// Counts the units in the sorted list that have level 0 or higher. The total is the full
    /// sorted list, counted before the quality filter and IsShowCondition are applied.
    /// </summary>
    void UpdateStarSoulCountLab(List<Tab_StarSoulUnitBase> StarSoulList)
    {
        StarSoulData starSoulData = GameManager.gameManager.PlayerDataPool.StarSoulData;
        int count = 0;
        for (int i = 0; i < StarSoulList.Count; i++)
        {
            Tab_StarSoulUnitBase data = StarSoulList[i];
            if (starSoulData.GetStarSoulLevel(data.ID) >= 0)
            {
                count++;
            }
        }
        UIManager.SetLabel(m_HaveCount, StrDictionary.GetClientDictionaryString(2001050, count, StarSoulList.Count));
    }

    #endregion

    #region 已解锁右侧

    /// <summary>
    /// A unit is shown if TimeCheckHelp.IsAfterDays accepts OpenServerDay counted from the server
    /// open day; or the player already has it (level 0 or more); or it unlocks by item (UnLockType
    /// 2) and the backpack holds that item.
    /// </summary>
    bool IsShowCondition(Tab_StarSoulUnitBase vConfig)
    {
        if (null == vConfig)
        {
            return false;
        }
        // Only year, month and day are kept, so the server open time is truncated to midnight.
        System.DateTime ssTime = new System.DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month, GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
        if (TimeCheckHelp.IsAfterDays(ssTime, vConfig.OpenServerDay))
        {
            return true;
        }
        if (StarSoulData.GetStarSoulLevel(vConfig.ID) >= 0)
        {
            return true;
        }
        if(vConfig.UnLockType == 2 
        && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vConfig.UnLockParamList[0]) > 0)
        {
            return true;
        }
        return false;
    }

    void SetStarSoulStar()
    {
        if (CurId < 0)
        {
            return;
        }

        int curLevel = 0;
        curLevel = StarSoulData.GetStarSoulLevel(CurId);      
        // The stage is (level-1)/8 with integer division and is shown as stage+1. Level 9 gives
        // 8/8 = 1, so stage 2; level 16 gives 15/8 = 1. A locked level -1 gives -2/8 = 0, because
        // C# truncates toward zero.
        SetJieState((curLevel -1) / 8);

        int curLevelStar = 0;
        // Stars lit in the current stage: level 9 lights 1 star, and level 16 lights 8 (16%8 is 0,
        // which is turned into 8). Level 0 lights none and puts the empty marker on slot 0, the
        // next star to earn.
        if (curLevel != 0)
        {
            curLevelStar = curLevel % 8;
            if (curLevelStar == 0)
            {
                curLevelStar = 8;
            }
        }
        for (int i = 0; i < 8; i++)
        {
            UIChecker.SetActive(spriteStars[i], i < curLevelStar);
            UIChecker.SetActive(emptyStars[i], i == curLevelStar);
        }
        // For level -1, C# gives -1 % 8 = -1, so no star is lit and no marker matches; slot 0's
        // marker is also kept off here.
        if (curLevelStar == -1)
        {
            UIChecker.SetActive(emptyStars[0], false);
        }

        // Effects replay only when the same unit changes level. Disabling before enabling restarts
        // them.
        if (NowSelectID == CurId && curLevel != NowLevel)
        {
            if (curLevelStar > 0)
            {
                StarEffect[curLevelStar - 1].SetActive(false);
                StarEffect[curLevelStar - 1].SetActive(true);
            }

            for (int i = 0; i < AttrEffectArr.Length; i++)
            {
                AttrEffectArr[i].SetActive(false);
                AttrEffectArr[i].SetActive(true);
            }
        }

        NowSelectID = CurId;
        NowLevel = curLevel;
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="n"></param>
    void SetJieState(int n)
    {
        // Formats n+1 into the dictionary string, so stage index 0 displays as 1.
        UIManager.SetLabel(m_JieLabel,string.Format(StrDictionary.GetClientDictionaryString(2003046),(n+1)));
    }

    /// <summary>
    /// Level rows are keyed CurId*100+level. For unit 1203 at level 5, current values come from row
    /// 120305 and next values from row 120306. A locked unit (level -1) shows the level 1 values
    /// with the next column hidden.
    /// </summary>
    void SetStarSoulAttr()
    {
        if (CurId < 0)
        {
            return;
        }

        int curLevel = StarSoulData.GetStarSoulLevel(CurId);
        int tempLevel = curLevel;

        if (curLevel == -1)
        {
            UIManager.SetLabel(m_TitleLabel1, StrDictionary.GetClientDictionaryString(2001052));
            UIManager.SetLabel(m_TitleLabel2, StrDictionary.GetClientDictionaryString(2001053));
            tempLevel =1;
            for (int i = 0; i < m_StarSoulNextAttrObjList.Length; i++)
            {
                UIChecker.SetActive(m_StarSoulNextAttrObjList[i], false);
            }
        }
        else
        {
            UIManager.SetLabel(m_TitleLabel1, StrDictionary.GetClientDictionaryString(2001054));
            UIManager.SetLabel(m_TitleLabel2, StrDictionary.GetClientDictionaryString(2001055));
            tempLevel = curLevel;

            for (int i = 0; i < m_StarSoulNextAttrObjList.Length; i++)
            {
                UIChecker.SetActive(m_StarSoulNextAttrObjList[i], true);
            }
        }

        Tab_StarSoulUnitLevel levelData = DataInstance<Tab_StarSoulUnitLevel>.Instance.GetDataById(CurId*100 + tempLevel);
        if (null != levelData)
        {
            m_StarSoulAttrValueList[0].text = Utils.GetTeQuanAttrValue(EPropertyType.EProperty_StarSoulAttack, levelData.AttrValueList[0], EPrivilegeTagType.ShenPu).ToString();
            m_StarSoulAttrValueList[1].text = Utils.GetTeQuanAttrValue(EPropertyType.EProperty_HpMax, levelData.AttrValueList[1], EPrivilegeTagType.ShenPu).ToString();
            m_StarSoulAttrValueList[2].text = Utils.GetTeQuanAttrValue(EPropertyType.EProperty_PMAttack, levelData.AttrValueList[2], EPrivilegeTagType.ShenPu).ToString();
            m_StarSoulAttrValueList[3].text = Utils.GetTeQuanAttrValue(EPropertyType.EProperty_PMDefence, levelData.AttrValueList[3], EPrivilegeTagType.ShenPu).ToString();
        }
        
        if (curLevel != -1)
        {
            // When the next row is missing, as at max level, the next-value column is hidden.
            Tab_StarSoulUnitLevel levelData1 = DataInstance<Tab_StarSoulUnitLevel>.Instance.GetDataById(CurId * 100 + tempLevel + 1);
            if (null != levelData1)
            {             
                m_StarSoulNextAttrValueList[0].text = Utils.GetTeQuanAttrValue(EPropertyType.EProperty_StarSoulAttack, levelData1.AttrValueList[0], EPrivilegeTagType.ShenPu).ToString();
                m_StarSoulNextAttrValueList[1].text = Utils.GetTeQuanAttrValue(EPropertyType.EProperty_HpMax, levelData1.AttrValueList[1], EPrivilegeTagType.ShenPu).ToString();
                m_StarSoulNextAttrValueList[2].text = Utils.GetTeQuanAttrValue(EPropertyType.EProperty_PMAttack, levelData1.AttrValueList[2], EPrivilegeTagType.ShenPu).ToString();
                m_StarSoulNextAttrValueList[3].text = Utils.GetTeQuanAttrValue(EPropertyType.EProperty_PMDefence, levelData1.AttrValueList[3], EPrivilegeTagType.ShenPu).ToString();
            }
            else
            {
                UIChecker.SetActive(m_StarSoulNextAttrObjList[0], false);
                UIChecker.SetActive(m_StarSoulNextAttrObjList[1], false);
                UIChecker.SetActive(m_StarSoulNextAttrObjList[2], false);
                UIChecker.SetActive(m_StarSoulNextAttrObjList[3], false);
            }
        }
    }

    /// <summary>
    /// Every grid item compares its own ID with CurId to set its highlight.
    /// </summary>
    void SetSelectItemState()
    {
        foreach(int key in mStarSoulDict.Keys)
        {
            mStarSoulDict[key].SetItemSelectStatus(CurId);
        }
    }

    void UpdateModel()
    {
        //显示新的模型
        Tab_StarSoulUnitBase tabConfig = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(CurId);
        if (null == tabConfig)
        {
            return;
        }

        // The fake model is rebuilt only when its FakeObj ID changes. Reselecting a unit that
        // shares the same model keeps the current instance and its idle animation.
        if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != tabConfig.FakeObjId)
        {
            FakeObj.initFakeObject(tabConfig.FakeObjId,
                                    GameManager.gameManager.ActiveScene.FakeObjTrans,
                                    GameDefine_Globe.EFakeObjType.MainPlayer,
                                    -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null,
                                    -1,
                                    -1,
                                    MODEL_BG_TYPE.StarSoulBg,
                                    RENDER_MODE.CAMERA,
                                    ROTATE_TYPE.Manual);

            FakeObj.PlayLeisureAnim(true);
        }

        UIManager.SetLabel(Name, tabConfig.Name);
        UIManager.SetSprite(m_RaceIcon, tabConfig.RaceIcon);
        int curLevel = StarSoulData.GetStarSoulLevel(CurId);
    }

    /// <summary>
    /// A locked or level-0 unit shows the combat power of level 1.
    /// </summary>
    void UpdateCombatValue()
    {
        Tab_StarSoulUnitBase tabConfig = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(CurId);
        if (null == tabConfig)
        {
            return;
        }
        int curLevel = StarSoulData.GetStarSoulLevel(CurId);
        if (curLevel <= 0)
        {
            curLevel = 1;
        }
        Tab_StarSoulUnitLevel tabStarSoulLevel = DataInstance<Tab_StarSoulUnitLevel>.Instance.GetDataById(CurId * 100 + curLevel);
        if (null == tabStarSoulLevel)
        {
            return;
        }
        CombatList.SetCombat(tabStarSoulLevel.CombatPower);
    }

    /// <summary>
    /// 计算战力，用于排序，精简算法
    /// </summary>
    private int GetCombatValue(Tab_StarSoulUnitBase data)
    {
        // The sort score is the level row's Attack times the Ratio of the star soul attack power
        // row, truncated to int. Locked or level-0 units use level 1, and a missing row scores 0.
        if (null == data)
        {
            return 0;
        }

        int curLevel = StarSoulData.GetStarSoulLevel(data.ID);
        if (curLevel <= 0)
        {
            curLevel = 1;
        }
        Tab_StarSoulUnitLevel tabStarSoulLevel = DataInstance<Tab_StarSoulUnitLevel>.Instance.GetDataById(data.ID * 100 + curLevel);
        if (null == tabStarSoulLevel)
        {
            return 0;
        }
        return (int)(tabStarSoulLevel.Attack * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById((int)EPropertyType.EProperty_StarSoulAttack).Ratio);
    }

    /// <summary>
    /// Picks one of three states by level: 0 or below uses the unlock item panel; MaxLevel or above
    /// uses the max panel with the item slot hidden; anything in between uses the level-up panel
    /// plus its cost item. Skills, buttons and combat power are redrawn in every state. Also
    /// handles Event_UpdateItem, so backpack changes update the counts.
    /// </summary>
    private void UpdateRightPanel()
    {
        Tab_StarSoulUnitBase tabConfig = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(CurId);
        if (null == tabConfig)
        {
            return;
        }

        int curLevel = StarSoulData.GetStarSoulLevel(CurId);
        bool isLock = curLevel <= 0;
        bool isMaxLevel = curLevel >= tabConfig.MaxLevel;
        if (isLock)
        {
            InitItemUnLockPanelOfLock();
        }
        else if (isMaxLevel)
        {
            InitMaxLevelPanel();
            UnLockItem.SetActive(false);

        }
        else
        {
            InitLevelUpPanel();
            InitItemUnLockPanelOfLevelUp();
            UnLockItem.SetActive(true);
        }
        InitSkillPanel();
        UpdateBtn();
        UpdateCombatValue();
    }

    /// <summary>
    /// Needs both the current and the next level row. If either is missing, the labels keep their
    /// previous text.
    /// </summary>
    void InitLevelUpPanel()
    {
        Tab_StarSoulUnitBase tabConfig = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(CurId);
        if (null == tabConfig)
        {
            return;
        }
        int curLevel = StarSoulData.GetStarSoulLevel(CurId);
        Tab_StarSoulUnitLevel curStarSoulLevel = DataInstance<Tab_StarSoulUnitLevel>.Instance.GetDataById(CurId * 100 + curLevel);
        if (null == curStarSoulLevel)
        {
            return;
        }

        Tab_StarSoulUnitLevel nextStarSoulLevel = DataInstance<Tab_StarSoulUnitLevel>.Instance.GetDataById(CurId * 100 + curLevel + 1);
        if (null == nextStarSoulLevel)
        {
            return;
        }
        UIManager.SetLabel(CurLevel, StrDictionary.GetClientDictionaryString(1672060, curLevel));
        UIManager.SetLabel(NextLevel, StrDictionary.GetClientDictionaryString(1672060, curLevel + 1));
        UIManager.SetLabel(CurAttack, curStarSoulLevel.Attack.ToString());
        // The attack gain is the next row's Attack minus the current row's, formatted and then
        // wrapped in braces.
        string temp = UIManager.GetAttrValueStringIncOrDel(nextStarSoulLevel.Attack - curStarSoulLevel.Attack, EPropertyType.EProperty_StarSoulAttack);
        StringBuilder strb = MyStrBuilder.Get();
        strb.Append("{");
        strb.Append(temp);
        strb.Append("}");
        temp = strb.ToString();
        MyStrBuilder.Recycle(strb);
        UIManager.SetLabel(NextAttack, temp);

        // 进阶材料
        string moneyStr = null;
        // The cost item ID is passed as a money type, so the owned amount comes from the wallet.
        // Owning 30 against a cost of 50 shows the colour-tagged 30 followed by /50; owning 60
        // shows 60/50 without the tag.
        long currSenseValue = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(curStarSoulLevel.CostItemId);
        if (currSenseValue < curStarSoulLevel.CostItemCount)
        {
            moneyStr = ChatTool.SetTextColor("[FF2D2D]", currSenseValue.ToString());
        }
        else
        {
            moneyStr = currSenseValue.ToString();
        }
        StringBuilder strbSense = MyStrBuilder.Get();
        strbSense.Append(moneyStr);
        strbSense.Append("/");
        strbSense.Append(curStarSoulLevel.CostItemCount);
        temp = strbSense.ToString();
        MyStrBuilder.Recycle(strbSense);
        UIManager.SetLabel(MoneyLabel, temp);
        UIManager.SetLabel(LevelUpDesc, StrDictionary.GetClientDictionaryString(11803, tabConfig.UnLockAttr, tabConfig.UnLockModel, tabConfig.MaxLevel));
    }

    void InitMaxLevelPanel()
    {
        Tab_StarSoulUnitBase tabConfig = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(CurId);
        if (null == tabConfig)
        {
            return;
        }
        int curLevel = StarSoulData.GetStarSoulLevel(CurId);
        Tab_StarSoulUnitLevel curStarSoulLevel = DataInstance<Tab_StarSoulUnitLevel>.Instance.GetDataById(CurId * 100 + curLevel);
        if (null == curStarSoulLevel)
        {
            return;
        }
        UIManager.SetLabel(Attack, curStarSoulLevel.Attack.ToString());
    }

    /// <summary>
    /// UnLockType 3 shows only the text label. Other types show UnLockParamList[0] as the item,
    /// with the backpack count against UnLockParamList[1] as the needed count. The control's
    /// existing CItem is cleaned and reused, or a new one is made if it has none.
    /// </summary>
    void InitItemUnLockPanelOfLock()
    {
        Tab_StarSoulUnitBase tabConfig = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(CurId);
        if (null == tabConfig)
        {
            return;
        }
        CItem vItem = ItemCtrl.Item;

        if (vItem == null)
        {
            vItem = new CItem();
        }
        vItem.CleanUp();
        if (tabConfig.UnLockType == 3)
        {
            UnLockItem.SetActive(false);
            UnLockLabel.gameObject.SetActive(true);
        }
        else
        {
            UnLockItem.SetActive(true);
            UnLockLabel.gameObject.SetActive(false);
            vItem.ItemId = tabConfig.UnLockParamList[0];
            vItem.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabConfig.UnLockParamList[0]);
            ItemCtrl.SetNeedCount(tabConfig.UnLockParamList[1]);
            ItemCtrl.ChangeItem(vItem, m_ItemCtrlBitNum);
            ItemCtrl.SetBtnOnClickNoneBtn();
        }

        
    }

    /// <summary>
    /// Shows the current level's cost item, with the backpack count against CostItemCount, reusing
    /// the control's CItem the same way as the lock panel.
    /// </summary>
    void InitItemUnLockPanelOfLevelUp()
    {
        Tab_StarSoulUnitBase tabConfig = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(CurId);
        if (null == tabConfig)
        {
            return;
        }
        int level = StarSoulData.GetStarSoulLevel(tabConfig.ID);
        Tab_StarSoulUnitLevel curStarSoulLevel = DataInstance<Tab_StarSoulUnitLevel>.Instance.GetDataById(CurId * 100 + level);
        CItem vItem = ItemCtrl.Item;

        if (vItem == null)
        {
            vItem = new CItem();
        }
        vItem.CleanUp();
        vItem.ItemId = curStarSoulLevel.CostItemId;
        vItem.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curStarSoulLevel.CostItemId);
        ItemCtrl.SetNeedCount(curStarSoulLevel.CostItemCount);
        ItemCtrl.ChangeItem(vItem, m_ItemCtrlBitNum);
        ItemCtrl.SetBtnOnClickNoneBtn();
    }

    /// <summary>
    /// Pooled unlock effects are moved back under UnLockSkillEffectParent before DestroyChildren,
    /// so destroying the old icons does not destroy the effects along with their parent.
    /// </summary>
    void InitSkillPanel()
    {
        Tab_StarSoulUnitBase tabConfig = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(CurId);

        //再初始化
        for (int i = 0; i < UnLockSkillEffect.Count; i++)
        {
            UITool.SetParent(UnLockSkillEffect[i].transform , UnLockSkillEffectParent);
            UnLockSkillEffect[i].SetActive(false);
        }

        if (null == tabConfig)
        {
            return;
        }
        int curLevel = StarSoulData.GetStarSoulLevel(CurId);
        
        NGUITools.DestroyChildren(SkillList.transform);
        int index = 0;
        for (int i = 0; i < tabConfig.SkillList.Count; i++)
        {
            int skillid = tabConfig.SkillList[i];
            if (skillid <= 0)
            {
                continue;
            }
            // Slot 0 may be replaced by an extra skill. Each ExtSkillList entry whose UnLockLevel
            // is at most the current level overrides it, so the last qualifying entry wins.
            if (i == 0)
            {
                for (int j = 0; j < tabConfig.ExtSkillList.Count;j++)
                {
                    if (tabConfig.ExtSkillList[j] <= 0)
                    {
                        continue;
                    }
                    Tab_StarSoulSkill starSoulSkillData = DataInstance<Tab_StarSoulSkill>.Instance.GetDataById(tabConfig.ExtSkillList[j]);
                    if(null == starSoulSkillData)
                    {
                        continue;
                    }
                    if (curLevel >= starSoulSkillData.UnLockLevel)
                    {
                        skillid = tabConfig.ExtSkillList[j];
                    }
                }
            }            
            GameObject go = null;
            go = NGUITools.AddChild(SkillList.gameObject, SkillPrefab);
            // The icon is named after its skill ID; OnLevelUp parses that name back to find which
            // icons to animate.
            go.name = skillid.ToString();
            index++;
            Tab_StarSoulSkill starSoulSkillData1 = DataInstance<Tab_StarSoulSkill>.Instance.GetDataById(skillid);
            if (null != starSoulSkillData1)
            {
                Tab_PassiveSkillBase passiveSkillData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(starSoulSkillData1.PassiveSkillId);
                if (null == passiveSkillData)
                {
                    return;
                }
                Skill skill = CheckAndAddComp<Skill>(go);
                skill.InitLevelUpSkill(passiveSkillData.Icon, starSoulSkillData1.UnLockLevel, curLevel, starSoulSkillData1.SkillLevel, false);
			}
        }
		SkillList.enabled = true;
        SkillList.Reposition();
    }

    #endregion

    #region 右侧上方卡组右侧筛选按钮
    /// <summary>
    /// Toggles the quality dropdown and turns its arrow 180 degrees while the list is open.
    /// </summary>
    public void OnSelectListClick0()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        m_popListPanel.gameObject.SetActive(!m_popListPanel.gameObject.activeSelf);
        m_popListSign.transform.localRotation = m_popListPanel.gameObject.activeSelf ? Quaternion.Euler(0, 0, 180) : Quaternion.Euler(0, 0, 0);
        GetAttrList().m_lstUIButton[1].GetComponent<UISprite>().color = Color.white;
    }

    public void OnSelectListClick1()
    {
        // The handlers pass a quality value matching SelectStarSoulType: 0 for all, and 8 down to
        // 3 for the named qualities.
        OnSelectListClick(0);//全部
    }
    public void OnSelectListClick2()
    {
        OnSelectListClick(8);//彩
    }

    public void OnSelectListClick3()
    {
        OnSelectListClick(7);//粉
    }

    public void OnSelectListClick4()
    {
        OnSelectListClick(6);//金
    }

    public void OnSelectListClick5()
    {
        OnSelectListClick(5);//红
    }
    public void OnSelectListClick6()
    {
        OnSelectListClick(4);//橙
    }
    public void OnSelectListClick7()
    {
        OnSelectListClick(3);//紫
    }

    void OnSelectListClick(int index)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        // The filter is stored before SelectFunction rebuilds the grid, because the rebuild reads
        // CurrentIndex.
        CurrentIndex = index;
        SelectFunction(index);
        m_popListPanel.gameObject.SetActive(false);
        m_popListSign.transform.localRotation = Quaternion.Euler(0, 0, 0);
    }

    /// <summary>
    /// Maps the value to the dropdown caption; a value outside the enum leaves type at -1. The grid
    /// is then rebuilt with chgGrid set and a unit chosen again, because the previous one may now
    /// be filtered out.
    /// </summary>
    void SelectFunction(int index)
    {
        int type = -1;
        SelectStarSoulType typeTmp = (SelectStarSoulType)index;
        switch (typeTmp)
        {
            case SelectStarSoulType.ALL:
                type = 2001040;
                break;
            case SelectStarSoulType.CAI:
                type = 2001048;
                break;
            case SelectStarSoulType.PINK:
                type = 2001047;
                break;
            case SelectStarSoulType.GOLDEN:
                type = 2001041;
                break;
            case SelectStarSoulType.RED:
                type = 2001042;
                break;
            case SelectStarSoulType.ORANGE:
                type = 2001043;
                break;
            case SelectStarSoulType.PURPLE:
                type = 2001044;
                break;
            case SelectStarSoulType.BLUE:
                type = 2001045;
                break;
            case SelectStarSoulType.WHITE:
                type = 2001046;
                break;
        }
        UIManager.SetLabel(m_popListLabel, StrDictionary.GetClientDictionaryString(type));
        UpdateLeftStarSoulItem(false, -1, true);
        ChoseBtn();
    }
    /// <summary>
    /// Locked here means a level below zero. The show-model button appears for owned units and is
    /// disabled when this unit is the one the main player already shows. At MaxLevel both action
    /// buttons hide and the max icon shows. Otherwise level-up shows for owned units, and unlock
    /// shows for locked ones unless UnLockType is 3.
    /// </summary>
    void UpdateBtn()
    {
        int curLevel = StarSoulData.GetStarSoulLevel(CurId);
        bool isLock = curLevel < 0;
        Tab_StarSoulUnitBase tabConfig = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(CurId);
        if (null == tabConfig)
        {
            return;
        }
        bool isMaxLevel = curLevel >= tabConfig.MaxLevel;
        UIChecker.SetActive(m_ShowBtn.gameObject, !isLock);
        if (!isLock)
        {
            UIChecker.SetEnable(m_ShowBtn, !(CurId == ObjManager.GetInstance().MainPlayer.ShowStarSoulId));
        }

        if (isMaxLevel)
        {
            LevelUpBtn.gameObject.SetActive(false);
            UnLockBtn.gameObject.SetActive(false);
            MaxIcon.gameObject.SetActive(true);
            return;
        }
        LevelUpBtn.gameObject.SetActive(!isLock);
        MaxIcon.gameObject.SetActive(false);
        if (!isLock)
        {
            LevelUpRedPoint.SetActive(StarSoulData.CanStarSoulUnitLevelUp(CurId));
        }

        if (isLock)
        {
            UnLockBtn.gameObject.SetActive(tabConfig.UnLockType != 3);
            bool isCanUnlock = StarSoulData.CanStarSoulUnLock(CurId);
            StarSoulUnLockEffect.SetActive(isCanUnlock);
            UnLockRedPoint.SetActive(isCanUnlock);
        }
        else
        {
            UnLockBtn.gameObject.SetActive(false);
        }
        
    }
    #endregion

    #region 分解
    /// <summary>
    /// Creates a fixed pool of 19 slots once. ShowDecomposePanel fills these slots and never adds
    /// more.
    /// </summary>
    void InitDecomposePanel()
    {
        for (int i = 0; i < 19; i++)
        {
            GameObject go = Instantiate(DecomposeItemPrefab, DecomposeList.transform) as GameObject;
        }

        UIManager.SetLabel(DecomposeDesc, StrDictionary.GetClientDictionaryString(11810));
    }

    /// <summary>
    /// Fills slots in backpack order with items that can be decomposed, have an item tab and a
    /// positive count, and stops when all 19 slots are used. Items listed in ItemIdList of the
    /// first Tab_StarSoulUnitBase row start selected and add UseParam*ItemCount to DecAdd, so three
    /// items with UseParam 20 start the total at +60. Unused slots are cleared with a null item.
    /// </summary>
    void ShowDecomposePanel()
    {
        UIAnimationUtil.AddPopUIAnimation(UICloseAnim.ONCE_ANIM_2, DecomposePanel, false);
        DecAdd = 0;
        Tab_StarSoulUnitBase tabConfig = DataInstance<Tab_StarSoulUnitBase>.Instance.ListData.First();
        List<CItem> itemList = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
        int index = 0;
        for (int i = 0; i < itemList.Count; i++)
        {
            if (index >= DecomposeList.transform.childCount)
            {
                break;
            }
            CItem item = itemList[i];
            if (StarSoulData.CanItemDecomposeByStarSoul(item.ItemId) && item.GetCommonItemTab != null && item.ItemCount > 0)
            {
                UIItemCtrl ctrl = CheckAndAddComp<UIItemCtrl>(DecomposeList.transform.GetChild(index).gameObject);
                if (null == ctrl)
                {
                    continue;
                }
                ctrl.ChangeItem(item, m_DecomposeItemCtrlBitNum);
                ctrl.SetButtonClick(new EventDelegate(delegate {
                    OnDecomposeItemClick(ctrl.gameObject);
                }));
                if (tabConfig.ItemIdList.Contains(item.ItemId))
                {
                    ctrl.SetSelect(true);
                    DecAdd += item.GetCommonItemTab.UseParam * item.ItemCount;
                }
                index++;
            }
        }

        for (int i = index; i < DecomposeList.transform.childCount; i++)
        {
            UIItemCtrl ctrl = CheckAndAddComp<UIItemCtrl>(DecomposeList.transform.GetChild(i).gameObject);
            if (null == ctrl)
            {
                continue;
            }
            ctrl.ChangeItem(null, m_DecomposeItemCtrlBitNum);
        }

        UIManager.SetLabel(DecomposeSense, GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)EMoneyType.TYPE_XINFAEXP).ToString());
        DecomposeAdd.gameObject.SetActive(DecAdd > 0);
        UIManager.SetLabel(DecomposeAdd, "+" + DecAdd.ToString());
    }
    #endregion

    /// <summary>
    /// With a positive levelId only that unit's item is refreshed; with the default -1 every item
    /// is.
    /// </summary>
    void UpdateRedPoint(int levelId = -1)
    {
        foreach (int key in mStarSoulDict.Keys)
        {
            StarSoulLvlItem item = mStarSoulDict[key];
            if (levelId > 0 && item.GetID() != levelId)
            {
                continue;
            }
            item.UpdateRedPoint();
        }
    }

    /// <summary>
    /// Refreshes only the red point for the current button state. Nothing changes at MaxLevel or
    /// for an ID with no config row.
    /// </summary>
    void UpdateBtnRedPoint()
    {
        int curLevel = StarSoulData.GetStarSoulLevel(CurId);
        bool isLock = curLevel < 0;
        Tab_StarSoulUnitBase tabConfig = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(CurId);
        if (null == tabConfig)
        {
            return;
        }
        bool isMaxLevel = curLevel >= tabConfig.MaxLevel;
        if (isMaxLevel)
        {
            return;
        }
        if (isLock)
        {
            UnLockRedPoint.SetActive(StarSoulData.CanStarSoulUnLock(CurId));
        }
        else
        {
            LevelUpRedPoint.SetActive(StarSoulData.CanStarSoulUnitLevelUp(CurId));
        }
    }

    /// <summary>
    /// Opens the description popup with the selected unit's name and its description string.
    /// Nothing opens when there is no valid selection.
    /// </summary>
    void ShowDescPanel()
    {
        Tab_StarSoulUnitBase tabConfig = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(CurId);
        if (null == tabConfig)
        {
            return;
        }
        UIAnimationUtil.AddPopUIAnimation(UICloseAnim.ONCE_ANIM_2, DescPanel, false);
        UIManager.SetLabel(DescTitle, tabConfig.Name);
        UIManager.SetLabel(DescLabel, StrDictionary.GetClientDictionaryString(tabConfig.DescStrId));
    }

    void OnOpenYokeInfoPanelBtnClick()
    {
        // Opens the yoke panel and passes it the selected unit ID.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		UIAnimationUtil.AddPopUIAnimation(UICloseAnim.ONCE_ANIM_2, m_YokeInfoPanel.gameObject, false);
        m_YokeInfoPanel.OnShow(CurId);
    }

    /// <summary>
    /// 活动专题
    /// </summary>
    private void ShowActivityItemBtn()
    {
        // SetActive is called only when the state differs, since this runs every frame. While the
        // activity is open, the remaining time is added to Time.time before TopRightActivityData
        // formats it.
        bool isActivityOpen = GameManager.gameManager.PlayerDataPool.TopRightActivityData.IsActivityOpenById(2806);
        if (m_ActivityBtn.activeSelf != isActivityOpen)
        {
            m_ActivityBtn.SetActive(isActivityOpen);
        }
        if (isActivityOpen)
        {
            double tempTime = ActivityUtils.GetResidueTime(26);

            tempTime += Time.time;
            m_ActivityTimeLimit.text = GameManager.gameManager.PlayerDataPool.TopRightActivityData.GetResidueTime(tempTime);
        }
    }

    private void InitActivityMenuData()
    {
        // Fills the icon and name only if the button was active when this runs; it is called only
        // from Awake.
        if (!m_ActivityBtn.activeSelf)
        {
            return;
        }
        Tab_ActivityBase temp =  DataInstance<Tab_ActivityBase>.Instance.GetDataById(2806);
        if (null == temp)
        {
            return;
        }

        UIManager.SetActIcon(m_ActivityIcon, temp.MenuIcon);
        UIManager.SetLabel(m_ActivityNameLabel, temp.Name);
    }

    private void OnActivityBtnClick()
    {
        // Plays the click sound and opens the activity screen.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(UIInfo.ActivityLogicUI, null);
    }
}
