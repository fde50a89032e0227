/*
 * Shows the player's LingGang level, experience, domain value and three attribute rows from
 * Tab_LingGangBase. The player picks one of three consumable items and sends
 * CG_LingGangLevelUp_Ask, either one click at a time or repeatedly in auto mode. The panel also
 * manages a limited-time continuous-purchase gift button. Awake binds the inspector objects,
 * registers events and does the first UpdateLingGangData. Server results arrive as
 * Event_AddLingGangExp and Event_LingGangLevelUp, whose handlers refresh the labels and set
 * IsShowExpEffect; Update then animates the bar from UpdateOldExp toward the live experience at a
 * rate set by the selected item.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Garrevex;

public class LingGangTrainPanel : ComponentBase
{
    /// <summary>
    /// Index into ItemIDList and m_ItemList of the selected consumable; it is -1 until InitCostItem
    /// runs, and OnSelectItemOnClick updates it when the player picks another slot.
    /// </summary>
    private int NQuaityID = -1;
    /// <summary>
    /// Index of the item the level-up request will consume. OnLevelUpBtnOnClick sets it to -1 when
    /// neither the selected item nor any other is in the backpack, and the next click then only
    /// shows the out-of-stock tip.
    /// </summary>
    private int nCurIndex = -1;
    /// <summary>
    /// Id of the auto level-up timer created in StartAuto, kept so OnClickAutoCancel can remove it.
    /// </summary>
    private int nTimeId = -1;
    /// <summary>
    /// Cleared by GetCurrentConPurTab once any gift in the group is still buyable; CanShowBuyGift
    /// shows the gift only while this is false.
    /// </summary>
    private bool GiftHasAllBuy = true;
    /// <summary>
    /// 玩家灵罡数据
    /// </summary>
    private LingGangData PlayerLingGangData
    {
        // Re-read from the player data pool on every access.
        get { return GameManager.gameManager.PlayerDataPool.LingGangData; }
    }

    #region 灵罡属性界面
    /// <summary>
    /// Level of the last snapshot taken by UpdateLingGangData or OnLingGangLevelUp. Table lookups
    /// for the current and next level use it, and ShowExpEffect compares the live level with it to
    /// detect a level-up.
    /// </summary>
    private int OldLevel;
    /// <summary>
    /// Experience points per second added to the animated bar value; OnSelectItemOnClick sets 100,
    /// 400 or 1000 for slot 0, 1 or 2.
    /// </summary>
    private float Speed;
    /// <summary>
    /// Table row for OldLevel, set only by the exp and level-up event handlers; UpdateExpEffect
    /// does nothing while it is null.
    /// </summary>
    private Tab_LingGangBase m_LingGangTable;

    private UILabel LingGangLevel;//灵罡等级
    private UIProgressBar ExpBar;//经验条
    private UISprite LingGangCurExp;//经验条宽度
    private UILabel LingGangExpLabel;//经验条数值
    private UILabel LingYuZhi; //灵域值
    private UILabel LingYuZhiNextValue; // 灵域值 下一级
    private GameObject LingYuZhiNextEffectRoot;//灵域下一级特效根节点

    private UILabel Percentage;//伤害减免
    private UILabel[] LingGangCurAttrList;//当前灵罡属性名称列表
    private UILabel[] LingGangCurAttrValueList;//当前灵罡属性值列表
    private UILabel[] LingGangNextAttrValueList;//下一级灵干属性值列表

    private GameObject LingGangNextAttrQuality;//灵罡下一级属性品质色
    private GameObject MaxLevelSprite;//满级标志
    private GameObject LevelUpButton;//提升按钮

    private GameObject QuickLevelUpBtn;//快速提升按钮

    //文本经验特效
    private GameObject LingGangExpEffect;
    
    private GameObject LingGangExpEffectPrefab;
    private Transform LingGangExpEffectRoot;

    private GameObject LingGangExpLevelUpEffect;//等级提升特效预制
    private GameObject LingGangExpLevelUpEffectPrefab;//等级提升特效
    private Transform LingGangExpLevelUpEffectParent;//等级提升特效父节点

    private GameObject[] AttrEffect;//属性特效
    private Transform[] AttrEffectParent;
    private GameObject AttrEffectPrefab;//属性特效预制

    private GameObject LevelUpRedPoint;//升级小红点

    private GameObject QuickLevelUpRedPoint;//快速升级小红点

    #endregion

    #region 道具

    /// <summary>
    /// Show-type bit value obtained in Awake and passed to every ChangeItem call for the cost
    /// slots.
    /// </summary>
    private int m_BitNum;
    private List<ShengBingCostItem> m_ItemList;//道具列表
    private ShengBingCostItem SelectItem;//当前选中的道具

    private GameObject m_itemDelEffectRoot;//消耗道具特效根节点
    //道具消耗特效
    private GameObject m_itemDelEffectPrefab;

    private GameObject m_cancleAutoBtn;//取消自动升级按钮

    #endregion

    /// <summary>
    /// Item ids for the three cost slots, in the same order as m_ItemList.
    /// </summary>
    private int[] ItemIDList;//道具ID列表

    /// <summary>
    /// When true, the next PlayCostItemEffect call hides the consume effect instead of playing it,
    /// then clears the flag. It is set before display-only refreshes and cleared before a real
    /// level-up request.
    /// </summary>
    public bool isInit = true;
    #region 初始化
    /// <summary>
    /// Must run before InitInspector, which writes into the arrays created here; Speed starts at
    /// 1000 until a slot is picked.
    /// </summary>
    private void InitVariables()
    {
        isInit = true;
        LingGangLevel = null;
        ExpBar = null;
        LingGangCurExp = null;
        LingGangExpLabel = null;
        LingYuZhi = null;
        LingYuZhiNextValue = null;
        IsCostItem = false;

        Percentage = null;
        // Read from client config by fixed ids; entries 0, 1 and 2 line up with the three item
        // slots.
        ItemIDList = new int[3]
        {
            Garrevex.DataInstance<Garrevex.Tab_ClientConfig>.Instance.GetDataById(5700).Param,//回灵丹
Garrevex.DataInstance<Garrevex.Tab_ClientConfig>.Instance.GetDataById(5701).Param,//凝元丹
Garrevex.DataInstance<Garrevex.Tab_ClientConfig>.Instance.GetDataById(5702).Param//真龙丹
        };

        LingGangCurAttrList = new UILabel[3];
        LingGangCurAttrValueList = new UILabel[3];
        LingGangNextAttrValueList = new UILabel[3];

        LingGangNextAttrQuality = null;
        MaxLevelSprite = null;
        LevelUpButton = null;

        OldLevel = -1;
        Speed = 1000;
        m_LingGangTable = null;
        LingGangExpEffect = null;
        LingGangExpEffectPrefab = null;
        LingGangExpEffectRoot = null;
        LingGangExpLevelUpEffect = null;
        LingGangExpLevelUpEffectPrefab = null;
        LingGangExpLevelUpEffectParent = null;
        AttrEffect = new GameObject[3];
        AttrEffectParent = new Transform[3];
        AttrEffectPrefab = null;
        LevelUpRedPoint = null;

        IsShowExpEffect = false;
        UpdateOldExp = 0;
        UpdateOldLevel = -1;
    }


    /// <summary>
    /// Binds inspector objects, labels and buttons by fixed position in the lists from GetAttrList,
    /// so reordering those lists in the prefab changes which widget each field points at. It then
    /// creates the effect instances under their roots and hides them. Last, it picks the gift entry
    /// and sets the gift button's visibility.
    /// </summary>
    private void InitInspector()
    {
        var xAttrList = GetAttrList();
        List<GameObject> xGameObjList = xAttrList.m_lstGameObj;
        List<UILabel> xLabelList = xAttrList.m_lstLabel;
        List<UIButton> xButtonList = xAttrList.m_lstUIButton;

        // Index 0 supplies both the progress bar and the sprite whose widths position the exp
        // effect.
        ExpBar = xGameObjList[0].GetComponent<UIProgressBar>();
        LingGangNextAttrQuality = xGameObjList[1];
        MaxLevelSprite = xGameObjList[2];

        QuickLevelUpBtn = xGameObjList[3];
        LevelUpButton = xGameObjList[4];

        LingGangExpEffectPrefab = xGameObjList[21];
        LingGangExpEffectRoot = xGameObjList[5].transform;
        LingGangCurExp = xGameObjList[0].GetComponent<UISprite>();


        LingGangExpLevelUpEffectPrefab = xGameObjList[20];
        LingGangExpLevelUpEffectParent = xGameObjList[6].transform;

        AttrEffectParent[0] = xGameObjList[7].transform;
        AttrEffectParent[1] = xGameObjList[8].transform;
        AttrEffectParent[2] = xGameObjList[9].transform;

        AttrEffectPrefab = xGameObjList[12];
        QuickLevelUpRedPoint = xGameObjList[10];
        LevelUpRedPoint = xGameObjList[11];

        m_ItemList = new List<ShengBingCostItem>();
        m_ItemList.Add(CheckAndAddComp<ShengBingCostItem>(xGameObjList[13], true));
        m_ItemList.Add(CheckAndAddComp<ShengBingCostItem>(xGameObjList[14], true));
        m_ItemList.Add(CheckAndAddComp<ShengBingCostItem>(xGameObjList[15], true));

        m_itemDelEffectPrefab = xGameObjList[16];
        m_cancleAutoBtn = xGameObjList[17];
        m_itemDelEffectRoot = xGameObjList[18];
        // The consume effect is instantiated under its root once; later plays only toggle the
        // root's active state.
        NGUITools.AddChild(m_itemDelEffectRoot, m_itemDelEffectPrefab);

        m_itemDelEffectRoot.SetActive(false);

        m_petSoulStoneUILogic = CheckAndAddComp<PetSoulStoneUILogic>(xGameObjList[19], true);
        LingYuZhiNextEffectRoot = xGameObjList[22];
        LingYuZhiNextEffectRoot.SetActive(false);

        m_levelPanel = xGameObjList[23];

        m_lingGangZhiYuanRedPoint = xGameObjList[24];

        RightPanel = xGameObjList[25];
        m_BuyGiftObj = xGameObjList[26].GetComponent<UIButton>();
        // With the null-conditional, m_BuyGiftTime stays null if that child path is absent.
        m_BuyGiftTime = m_BuyGiftObj.transform.Find("LabelPanelRoot/XianGouTimeLimit")?.GetComponent<UILabel>();
        m_BuyGiftObj.onClick.Add(new EventDelegate(BuyGiftBtnOnClick));

        LingGangLevel = xLabelList[0];
        LingGangExpLabel = xLabelList[1];
        LingYuZhi = xLabelList[2];
        Percentage = xLabelList[3];
        LingGangCurAttrList[0] = xLabelList[4];
        LingGangCurAttrValueList[0] = xLabelList[5];
        LingGangCurAttrList[1] = xLabelList[6];
        LingGangCurAttrValueList[1] = xLabelList[7];
        LingGangCurAttrList[2] = xLabelList[8];
        LingGangCurAttrValueList[2] = xLabelList[9];

        LingGangNextAttrValueList[0] = xLabelList[10];
        LingGangNextAttrValueList[1] = xLabelList[11];
        LingGangNextAttrValueList[2] = xLabelList[12];
        LingYuZhiNextValue = xLabelList[13];

        xButtonList[0].onClick.Add(new EventDelegate(OnQuickLevelUpBtnClick));
        m_levelUpButton = xButtonList[1];
        m_levelUpButton.onClick.Add(new EventDelegate(OnLevelUpBtnOnClick));

        xButtonList[2].onClick.Add(new EventDelegate(OnClickAutoCancel));
        xButtonList[3].onClick.Add(new EventDelegate(OnClickLingGangZhiYuanBtn));
        xButtonList[4].onClick.Add(new EventDelegate(CloseLingGangZhiYuan));

        // Created once here; later code only moves it along the bar and toggles it.
        LingGangExpEffect = GameObject.Instantiate(LingGangExpEffectPrefab, LingGangExpEffectRoot) as GameObject;

        for (int i = 0; i < AttrEffect.Length; i++)
        {
            AttrEffect[i] = GameObject.Instantiate(AttrEffectPrefab, AttrEffectParent[i]) as GameObject;
            AttrEffect[i].SetActive(false);
        }
        // Extra attribute effect instance for the domain-value row; it plays when ShowExpEffect
        // toggles LingYuZhiNextEffectRoot.
        GameObject.Instantiate(AttrEffectPrefab, LingYuZhiNextEffectRoot.transform);
        LingGangExpLevelUpEffect = GameObject.Instantiate(LingGangExpLevelUpEffectPrefab, LingGangExpLevelUpEffectParent) as GameObject;
        LingGangExpLevelUpEffect.SetActive(false);

        //构建状态和缓存数据
        GetCurrentConPurTab();
        // Runs after GetCurrentConPurTab, because CanShowBuyGift reads vConPurTab.Mdid.
        UpdateBuyGiftObjState();
    }

    #region 送礼续购
    private Tab_ContinuousGiftBags vConPurTab;
    private UIButton m_BuyGiftObj;
    private UILabel m_BuyGiftTime;
    /// <summary>
    /// Seconds component last written to the countdown label, so RefreshTime rewrites the text only
    /// when that second changes.
    /// </summary>
    private int m_lastSecond;
    #endregion

    /// <summary>
    /// Order matters: variables are reset, widgets bound and events registered before Start does
    /// the first data refresh, and only then does the right panel slide in.
    /// </summary>
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(10401);
        InitVariables();
        InitInspector();
        HandleOnEnable();

        Start();

        UIAnimationUtil.Animation_6(RightPanel, 280f, 0.3f);

        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    private void Start()
    {
        UpdateLingGangData();

        // A cached value from 10 to 19 gives 1 here. OnClickLingGangZhiYuanBtn adds 10 to that
        // cache, and in that case the source sub-panel is opened again.
        if (UIManager.GetCacheUIInfo() / 10 == 1)
        {
            OnClickLingGangZhiYuanBtn();
        }
    }

    /// <summary>
    /// Takes a fresh snapshot of player data each time the panel is shown. Event handlers stay
    /// registered while the panel is disabled, because they are removed only in OnDestroy.
    /// </summary>
    public override void OnEnable()
    {
        UpdateLingGangData();
    }

    public override void Update()
    {
        UpdateExpEffect();
    }

    /// <summary>
    /// Both GetCurrentConPurTab and UpdateLingGangData listen to Event_LingGangConPurUpdate, in
    /// that order of registration.
    /// </summary>
    public void HandleOnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_AddLingGangExp, OnLingGangItemCost);
        CEventManager.Instance.RegisterEvent(EEventType.Event_LingGangLevelUp, OnLingGangLevelUp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateLingGangZhiYuanRedPoint, UpdateRedPoint);

        CEventManager.Instance.RegisterEvent(EEventType.Event_LingGangConPurUpdate, GetCurrentConPurTab);
        CEventManager.Instance.RegisterEvent(EEventType.Event_LingGangConPurUpdate, UpdateLingGangData);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ConPurchaseStateUpdate, UpdateBuyGiftObjState);
    }
    public void HandleOnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AddLingGangExp, OnLingGangItemCost);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_LingGangLevelUp, OnLingGangLevelUp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateLingGangZhiYuanRedPoint, UpdateRedPoint);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_LingGangConPurUpdate, GetCurrentConPurTab);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_LingGangConPurUpdate, UpdateLingGangData);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ConPurchaseStateUpdate, UpdateBuyGiftObjState);
    }

    /// <summary>
    /// Ends auto mode so its timer stops sending level-up requests while the panel is hidden, and
    /// hides all one-shot effects so they start from off next time.
    /// </summary>
    public override void OnDisable()
    {
        if (isAuto)
        {
            OnClickAutoCancel();
        }

        if (LingGangExpLevelUpEffect != null)
            LingGangExpLevelUpEffect.SetActive(false);

        for (int i = 0; i < AttrEffect.Length; i++)
        {
            AttrEffect[i].SetActive(false);
        }

        m_itemDelEffectRoot.SetActive(false);
        LingYuZhiNextEffectRoot.SetActive(false);
    }

    /// <summary>
    /// Unregisters every event added in HandleOnEnable, then drops the widget references.
    /// </summary>
    public override void OnDestroy()
    {
        HandleOnDisable();

        LingGangLevel = null;
        ExpBar = null;
        LingGangCurExp = null;
        LingGangExpLabel = null;
        LingYuZhi = null;
        LingYuZhiNextValue = null;

        Percentage = null;
        ItemIDList = null;
        LingGangCurAttrList = null;
        LingGangCurAttrValueList = null;
        LingGangNextAttrValueList = null;

        LingGangNextAttrQuality = null;
        MaxLevelSprite = null;
        LevelUpButton = null;

        LingGangExpEffect = null;
        LingGangExpEffectPrefab = null;
        LingGangExpEffectRoot = null;
        LingGangExpLevelUpEffect = null;
        LingGangExpLevelUpEffectPrefab = null;
        LingGangExpLevelUpEffectParent = null;
        AttrEffect = null;
        AttrEffectParent = null;
        AttrEffectPrefab = null;
        LingYuZhiNextEffectRoot = null;
        LevelUpRedPoint = null;

        m_LingGangTable = null;
    }

    #endregion

    /// <summary>
    /// 更新灵罡属性数据
    /// </summary>
    private void UpdateLingGangData()
    {
        if (PlayerLingGangData == null) return;
        OldLevel = PlayerLingGangData.LingGangLevel;
        OldExp = PlayerLingGangData.LingGangExp;
        IsShowExpEffect = false;
        IsCostItem = false;

        if (DataInstance<Tab_LingGangBase>.Instance.GetDataById(OldLevel) == null)
        {
            return;
        }

        UpdateLingGangAttr();

        UpdateLingGangCurExp();

        InitCostItem();

        UpdateRedPoint();
    }

    #region 灵罡界面

    //更新灵罡相关属性（灵罡等级升级信息、升级到下一级所需的经验）
    private void UpdateLingGangAttr()
    {
        Tab_LingGangBase xLingGangBaseTab = DataInstance<Tab_LingGangBase>.Instance.GetDataById(OldLevel);
        if (xLingGangBaseTab == null)
        {
            return;
        }

        float curCombat = 0;

        #region 当前灵罡属性
        for (int i = 0; i < LingGangCurAttrValueList.Length; i++)
        {
            string vName = UITool.GetFormatAttrName(xLingGangBaseTab.AttrIdList[i], true);
            UIManager.SetLabel(LingGangCurAttrList[i], vName + "：");
            string vValue = UIManager.GetAttrValueTxt(xLingGangBaseTab.AttrValueList[i], (EPropertyType)xLingGangBaseTab.AttrIdList[i],0);//当前属性
            UIManager.SetLabel(LingGangCurAttrValueList[i], vValue);//当前属性

            int curValue = xLingGangBaseTab.AttrValueList[i];
            Tab_AttrPowerBase VAttrPowerBase = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(xLingGangBaseTab.AttrIdList[i]);
            curCombat += curValue * VAttrPowerBase.Ratio;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingGangCombat, (long)curCombat);
        #endregion

        #region 当前灵罡的伤害减免

        // The table value is divided by 100 for display, so 1500 shows as "15%".
        UIManager.SetLabel(Percentage, (xLingGangBaseTab.DamageDelPercent / 100).ToString() + "%");

        #endregion

        // When there is no row for OldLevel + 1, the panel treats the level as the maximum: auto
        // mode is stopped, the next-level panel is hidden and the max-level mark is shown.
        Tab_LingGangBase xNextLingGangBaseTab = DataInstance<Tab_LingGangBase>.Instance.GetDataById(OldLevel + 1);
        if (xNextLingGangBaseTab != null)
        {
            #region 下一级的灵域值
            // Only a positive gain is shown. For example, 1200 at the next level minus 1000 now
            // shows "+200"; a zero or negative difference hides the label.
            long nextValue = xNextLingGangBaseTab.MaxLingGangPoint - xLingGangBaseTab.MaxLingGangPoint;
            LingYuZhiNextValue.gameObject.SetActive(nextValue > 0);
            if (nextValue > 0)
            {
                var nNextValue = UIManager.GetAttrValueTxt(nextValue, EPropertyType.EProperty_LingGangValue, 0);
                UIManager.SetLabel(LingYuZhiNextValue, "+" + nNextValue);
            }
            #endregion

            #region 下一级灵罡属性
            for (int i = 0; i < LingGangNextAttrValueList.Length; i++)
            {
                int nextValue2 = xNextLingGangBaseTab.AttrValueList[i] - xLingGangBaseTab.AttrValueList[i];
                LingGangNextAttrValueList[i].gameObject.SetActive(nextValue2 > 0);
                if (nextValue2 > 0)
                {
                    var nNextValue2 = UIManager.GetAttrValueTxt(nextValue2, (EPropertyType)xNextLingGangBaseTab.AttrIdList[i], 0);
                    UIManager.SetLabel(LingGangNextAttrValueList[i], "+" + nNextValue2);
                }
            }
            #endregion
        }
        else
        {
            if (isAuto)
            {
                OnClickAutoCancel();
            }
            //到达最高级
            LingGangNextAttrQuality.SetActive(false);
            m_levelPanel.SetActive(false);

            MaxLevelSprite.SetActive(true);
            LingYuZhiNextValue.gameObject.SetActive(false);
        }
    }

    //更新灵罡经验
    private void UpdateLingGangCurExp()
    {
        if (PlayerLingGangData == null)
        {
            return;
        }

        Tab_LingGangBase xLingGangBaseTab = DataInstance<Tab_LingGangBase>.Instance.GetDataById(OldLevel);
        if (xLingGangBaseTab == null)
        {
            return;
        }

        // Setting isInit first makes the following UpdateSelectCostItem refresh skip the consume
        // effect.
        isInit = true;
        UpdateSelectCostItem();

        long needExp = xLingGangBaseTab.Exp;
        long curExp = OldExp;

        UpdateOldExp = OldExp;

        // The fraction is clamped to 0..1; with OldExp 500 and Exp 2000 the bar is set to 0.25.
        float percentage = (float)curExp / (float)needExp;
        percentage = Mathf.Clamp01(percentage);
        ExpBar.Set(percentage);
        UIManager.SetLabel(LingGangExpLabel, "[FBFFFF]" + Utils.GetHpString(curExp) + "/[B8D7FF]" + Utils.GetHpString(needExp));
        // The effect sits at minWidth plus the fraction of the remaining width; minWidth 20, width
        // 220 and fraction 0.25 give x = 70.
        LingGangExpEffect.transform.localPosition = new Vector3(LingGangCurExp.minWidth + (LingGangCurExp.width - LingGangCurExp.minWidth) * percentage, 0);
        LingGangExpEffect.SetActive(percentage > float.Epsilon);

        UIManager.SetLabel(LingGangLevel, "Lv." + PlayerLingGangData.LingGangLevel.ToString());

        UIManager.SetLabel(LingYuZhi, GameManager.gameManager.PlayerDataPool.AttrData.MaxLingGangValue.ToString());

        var xNextLingGangBaseTab = DataInstance<Tab_LingGangBase>.Instance.GetDataById(OldLevel + 1);
        // At max level the bar is forced full, and the effect and the exp label are hidden.
        if (xNextLingGangBaseTab == null)
        {
            ExpBar.Set(1f);
            LingGangExpEffect.transform.localPosition = new Vector3(LingGangCurExp.width, 0, 0);
            LingGangExpEffect.SetActive(false);
            LingGangExpLabel.gameObject.SetActive(false);
            LingYuZhiNextValue.gameObject.SetActive(false);
        }
        else
        {
            long nextValue = xNextLingGangBaseTab.MaxLingGangPoint - xLingGangBaseTab.MaxLingGangPoint;
            LingYuZhiNextValue.gameObject.SetActive(nextValue > 0);
            if (nextValue > 0)
            {
                var nNextValue = UIManager.GetAttrValueTxt(nextValue, EPropertyType.EProperty_LingGangValue, 0);
                UIManager.SetLabel(LingYuZhiNextValue, "+" + nNextValue);
            }
        }
    }
    #endregion

    /// <summary>
    /// Handles Event_AddLingGangExp. It starts the bar animation and marks that an item was spent,
    /// then refreshes the item count along with its consume effect. It caches the current level row
    /// for UpdateExpEffect and updates the exp label at once. OldExp is not changed here, so the
    /// animation runs on from UpdateOldExp.
    /// </summary>
    private void OnLingGangItemCost()
    {
        IsShowExpEffect = true;
        IsCostItem = true;
        UpdateSelectCostItem();
        m_LingGangTable = DataInstance<Tab_LingGangBase>.Instance.GetDataById(OldLevel);
        UpdateLingGangAttr();

        UpdateRedPoint();
        UIManager.SetLabel(LingGangExpLabel, "[FBFFFF]" + Utils.GetHpString(PlayerLingGangData.LingGangExp) + "/[B8D7FF]" + Utils.GetHpString(m_LingGangTable.Exp));
    }

    #region 文本经验特效
    /// <summary>
    /// 显示经验差值
    /// </summary>
    private long UpdateOldExp = 0;
    /// <summary>
    /// Experience of the last snapshot; UpdateExpEffect sets it to the live value once the
    /// animation catches up.
    /// </summary>
    private long OldExp = 0;
    /// <summary>
    /// Level seen by the last animated frame, -1 before the first; UpdateExpEffect treats a live
    /// level above it as a level-up.
    /// </summary>
    private int UpdateOldLevel = -1;
    private PetSoulStoneUILogic m_petSoulStoneUILogic;
    private bool IsCostItem = false;
    private GameObject m_levelPanel;

    private GameObject m_lingGangZhiYuanRedPoint;

    private GameObject RightPanel;

    /// <summary>
    /// Notifies the tab red point through Event_LingGangTabRedPoint before setting this panel's two
    /// red points.
    /// </summary>
    private void UpdateRedPoint()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_LingGangTabRedPoint);

        LevelUpRedPoint.SetActive(PlayerLingGangData.CanShowLevelUpRedPoint());
        m_lingGangZhiYuanRedPoint.SetActive(PlayerLingGangData.CanShowLingGangZhiYuanRedPoint());
    }

    /// <summary>
    /// Called every frame. Apart from the gift countdown, it advances UpdateOldExp by Speed ×
    /// deltaTime toward the live exp and redraws the bar from it; Speed 400 at 0.02 s adds 8 points
    /// per frame. Once the value reaches the live exp, it is pinned there and the animation stops.
    /// </summary>
    private void UpdateExpEffect()
    {
        // The countdown is refreshed only while the gift button is active, whether or not the exp
        // animation runs.
        if (m_BuyGiftObj.gameObject.activeSelf) RefreshTime();

        if (IsShowExpEffect == false)
        {
            return;
        }

        if (m_LingGangTable == null)
        {
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22023, 1.0f);

        // On the first animated frame after Awake, UpdateOldLevel is still -1, so this is true and
        // that frame only records the level.
        bool bIsLevelUP = UpdateOldLevel < PlayerLingGangData.LingGangLevel;
        // The cast truncates each step, so Speed 100 at 0.005 s adds 0.5, which becomes 0.
        UpdateOldExp = UpdateOldExp + (long)(Speed * Time.deltaTime);

        if (UpdateOldExp >= PlayerLingGangData.LingGangExp)
        {
            UpdateOldExp = PlayerLingGangData.LingGangExp;
            OldExp = PlayerLingGangData.LingGangExp;
            IsShowExpEffect = false;
        }

        // The bar denominator comes from m_LingGangTable, the row cached by the last event
        // handler.
        long needExp = m_LingGangTable.Exp;
        if (bIsLevelUP == true)
        {
            UpdateOldLevel = PlayerLingGangData.LingGangLevel;
        }
        else if (IsCostItem)
        {
            IsCostItem = false;
            UpdateOldLevel = PlayerLingGangData.LingGangLevel;
        }

        if (m_LingGangTable == null)
        {
            UpdateLingGangData();
            return;
        }

        float percentage = (float)UpdateOldExp / (float)needExp;
        percentage = Mathf.Clamp01(percentage);
        ExpBar.Set(percentage);
        LingGangExpEffect.transform.localPosition = new Vector3(LingGangCurExp.minWidth + (LingGangCurExp.width - LingGangCurExp.minWidth) * percentage, 0);
        LingGangExpEffect.SetActive(percentage > float.Epsilon);

        // Without a level-up, reaching the level's requirement ends the animation. An overshoot
        // resets the bar value to 0 and an exact hit leaves it full; for example, needExp 2000
        // with UpdateOldExp 2010 resets to 0.
        if (bIsLevelUP == false && UpdateOldExp >= needExp)
        {
            if (UpdateOldExp > needExp)
            {
                UpdateOldExp = 0;
            }
            else
            {
                UpdateOldExp = needExp;
            }
            IsShowExpEffect = false;

            // At max level the effect is parked at the bar's end and hidden.
            var xNextLingGangBaseTab = DataInstance<Tab_LingGangBase>.Instance.GetDataById(OldLevel + 1);
            if (xNextLingGangBaseTab == null)
            {
                LingGangExpEffect.transform.localPosition = new Vector3(LingGangCurExp.width, 0, 0);
                LingGangExpEffect.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 显示属性特效
    /// </summary>
    private void ShowExpEffect()
    {
        int vLevel = PlayerLingGangData.LingGangLevel;
        if (vLevel > OldLevel)
        {
            // Deactivating first forces the effect to replay even if it was still active.
            LingGangExpLevelUpEffect.SetActive(false);
            LingGangExpLevelUpEffect.SetActive(true);

            Tab_LingGangBase vNowLingGang = DataInstance<Tab_LingGangBase>.Instance.GetDataById(vLevel);
            Tab_LingGangBase vPreLingGang = DataInstance<Tab_LingGangBase>.Instance.GetDataById(OldLevel);
            if (vNowLingGang != null && vPreLingGang != null)
            {
                for (int i = 0; i < AttrEffect.Length; i++)
                {
                    int vVaule = vPreLingGang.AttrValueList[i];
                    if (vNowLingGang.AttrValueList[i] - vVaule > 0)
                    {
                        AttrEffect[i].SetActive(false);
                        AttrEffect[i].SetActive(true);
                    }
                }

                if (vNowLingGang.MaxLingGangPoint - vPreLingGang.MaxLingGangPoint > 0)
                {
                    LingYuZhiNextEffectRoot.SetActive(false);
                    LingYuZhiNextEffectRoot.SetActive(true);
                }
            }
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22022, 1.0f);
    }

    /// <summary>
    /// Returns true in every case; OnLevelUpBtnOnClick checks it before sending a request.
    /// </summary>
    private bool CanLevelUp()
    {
        return true;
    }
    #endregion

    #region 事件响应
    #region 升级成功
    private bool IsShowExpEffect = false;
    /// <summary>
    /// Handles Event_LingGangLevelUp. Outside auto mode it first sets CombatPowerDelayTime to 0.5.
    /// It plays the effects against the old snapshot, then stores the new level and exp as the
    /// snapshot and caches that level's row for the bar animation. It refreshes the attributes, red
    /// points, labels and domain value, and hides the exp label at max level.
    /// </summary>
    private void OnLingGangLevelUp()
    {
        if (!isAuto)
        {
            GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.5f;
        }
        IsShowExpEffect = true;
        ShowExpEffect();


        if (PlayerLingGangData == null)
        {
            return;
        }

        UpdateSelectCostItem();
        OldLevel = PlayerLingGangData.LingGangLevel;
        OldExp = PlayerLingGangData.LingGangExp;

        m_LingGangTable = DataInstance<Tab_LingGangBase>.Instance.GetDataById(OldLevel);
        UpdateLingGangAttr();

        UpdateRedPoint();

        UIManager.SetLabel(LingGangExpLabel, "[FBFFFF]" + Utils.GetHpString(PlayerLingGangData.LingGangExp) + "/[B8D7FF]" + Utils.GetHpString(m_LingGangTable.Exp));
        UIManager.SetLabel(LingGangLevel, "Lv." + PlayerLingGangData.LingGangLevel.ToString());

        UIManager.SetLabel(LingYuZhi, GameManager.gameManager.PlayerDataPool.AttrData.MaxLingGangValue.ToString());

        if (DataInstance<Tab_LingGangBase>.Instance.GetDataById(OldLevel + 1) == null)
        {
            LingGangExpLabel.gameObject.SetActive(false);
        }
    }
    #endregion
    /// <summary>
    /// 点击灵罡之源按钮
    /// </summary>
    private void OnClickLingGangZhiYuanBtn()
    {
        // Adds 10 to the cached UI info checked in Start, then opens the sub-panel of type 3 at
        // the index GetFirstCanLevelUp returns.
        UIManager.AddCacheUIInfo(10);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        int index = GameManager.gameManager.PlayerDataPool.PetSoulStoneData.GetFirstCanLevelUp(3);//灵罡之源
        m_petSoulStoneUILogic.ShowPanel(3, index);
    }

    private void CloseLingGangZhiYuan()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1.0f);
        m_petSoulStoneUILogic.ClosePanel();
    }

    /// <summary>
    /// 点击快速提升按钮
    /// </summary>
    private void OnQuickLevelUpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(ItemIDList[NQuaityID]) == 0)
        {
            MessageTipManager.ShowTips(2108);

            //开启满足条件时，礼包未购买，就展示礼包
            if (!CanShowBuyGift() && Utils.CanShowGiftBox())
            {
                SendBuyGiftMsg();
            }

            return;
        }

        isAuto = true;

        QuickLevelUpBtn.SetActive(false);
        m_cancleAutoBtn.SetActive(true);

        m_levelUpButton.isEnabled = false;

        // Cleared so the first auto response plays the consume effect.
        isInit = false;

        StartCoroutineManager.inst.StartCoroutine(StartAuto());
    }

    public IEnumerator StartAuto()
    {
        yield return null;
        nTimeId = CreateAndAddTimer(0, 0.2f, -1, false, OnLevelUpBtnOnClick);
    }

    /// <summary>
    /// Called by the cancel button, and from code when stock runs out or max level ends auto mode;
    /// it restores both buttons and removes the timer.
    /// </summary>
    public void OnClickAutoCancel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

        isAuto = false;

        QuickLevelUpBtn.SetActive(true);
        m_cancleAutoBtn.SetActive(false);

        m_levelUpButton.isEnabled = true;

        RemoveTimer(nTimeId);
    }

    private bool isAuto = false;
    private UIButton m_levelUpButton;

    /// <summary>
    /// Overload taking an object, used as the auto timer's callback.
    /// </summary>
    public void OnLevelUpBtnOnClick(object obj)
    {
        OnLevelUpBtnOnClick();
    }

    /// <summary>
    /// 点击升级按钮
    /// </summary>
    public void OnLevelUpBtnOnClick()
    {
        if (gameObject == null)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

        if (nCurIndex == -1)
        {
            if (isAuto)
            {
                OnClickAutoCancel();
            }

            MessageTipManager.ShowTips(2108);

            //开启满足条件时，礼包未购买，就展示礼包
            if (!CanShowBuyGift() && Utils.CanShowGiftBox())
            {
                SendBuyGiftMsg();
            }

            return;
        }

        // Each call starts from the selected slot; after a fallback, ChangeSelectItem has already
        // moved NQuaityID to the slot that was found.
        nCurIndex = NQuaityID;
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(ItemIDList[nCurIndex]) == 0)
        {
            nCurIndex = -1;
            int count = -1;
            int tIndex = -1;

            // With counts {4, 0, 0} and slot 2 selected, index 2 is skipped, index 1 has none and
            // index 0 is picked.
            for (int i = ItemIDList.Length - 1; i >= 0; i--)
            {
                if (i == NQuaityID)
                {
                    continue;
                }

                count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(ItemIDList[i]);

                if (count > 0)
                {
                    tIndex = i;
                    nCurIndex = tIndex;
                    break;
                }
            }

            if (count > 0)
            {
                UpdateSelectCostItem();
                ChangeSelectItem(tIndex);
            }
        }
        else
        {
            //执行升级
            if (CanLevelUp() == false)
            {
                if (isAuto)
                {
                    OnClickAutoCancel();
                }
                return;
            }

            // Cleared so the UpdateSelectCostItem call triggered by the server reply plays the
            // consume effect.
            isInit = false;

            CG_LingGangLevelUp_Ask xMsg = new CG_LingGangLevelUp_Ask();
            xMsg.Itemid = ItemIDList[nCurIndex];

            NetworkSystem.Instance.SendMessage(xMsg);
        }
    }

    #endregion
    #region 道具
    /// <summary>
    /// nCurIndex takes the stock-based index before a pending value in CurLingGangItemQuality can
    /// override NQuaityID. That pending value is consumed by resetting it to -1. The chosen slot is
    /// marked selected, the consume effect root is moved over it and its item is stored in
    /// ItemCtrl.
    /// </summary>
    private void InitCostItem()
    {
        NQuaityID = UpdateCostItem();
        nCurIndex = NQuaityID;

        var nQuilty = GameManager.gameManager.PlayerDataPool.CurLingGangItemQuality;
        if (nQuilty != -1)
        {
            NQuaityID = nQuilty;
            GameManager.gameManager.PlayerDataPool.CurLingGangItemQuality = -1;
        }
        SelectItem = m_ItemList[NQuaityID];
        m_itemDelEffectRoot.transform.localPosition = SelectItem.transform.localPosition;
        GameManager.gameManager.PlayerDataPool.ItemCtrl = SelectItem.m_Item;
        SelectItem.SetSelect(true);
    }

    public void ChangeSelectItem(int nQuilty)
    {
        ShengBingCostItem tItem = m_ItemList[nQuilty];
        OnSelectItemOnClick(tItem.m_Item.gameObject);
    }

    /// <summary>
    /// Rebuilds all three slots with their current counts, coloured one way at 0 and another
    /// otherwise, then deselects them and hooks their click. It returns the highest index that has
    /// stock, or 0 if none does; counts {3, 0, 5} give 2, and {0, 0, 0} give 0.
    /// </summary>
    private int UpdateCostItem()
    {
        int tIndex = 0;

        for (int i = 0; i < m_ItemList.Count; i++)
        {
            Games.Item.CItem item = new Games.Item.CItem();
            ShengBingCostItem xItem = m_ItemList[i];
            int itemId = ItemIDList[i];

            int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);

            if (count > 0)
            {
                tIndex = i;
            }

            item.ItemId = itemId;
            item.ItemCount = count;
            xItem.m_Item.ChangeItem(item, m_BitNum);
            string number = string.Empty;
            if (count == 0)
            {
                number = "[F93F4C]";
            }
            else
            {
                number = "[FBFFFF]";
            }
            number += count.ToString();
            xItem.m_Item.SetCountLabel(number);
            xItem.SetSelect(false);

            // Assigned with "=", so repeated rebuilds replace the handler rather than stacking it.
            UIEventListener.Get(xItem.m_Item.gameObject).onClick = OnSelectItemOnClick;
            //虽然把ButtonMessage移除了，但是还是需要置空怕出现意外情况
            xItem.m_Item.ClearButtonClick();
        }

        return tIndex;
    }

    /// <summary>
    /// 更新选择的消耗道具
    /// </summary>
    public void UpdateSelectCostItem()
    {
        if (SelectItem != null)
        {
            int itemId = ItemIDList[NQuaityID];

            int count =
                GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
            Games.Item.CItem item = new Games.Item.CItem();
            item.ItemId = itemId;
            item.ItemCount = count;

            SelectItem.m_Item.ChangeItem(item, m_BitNum);

            string number = string.Empty;
            if (count == 0)
            {
                number = "[F93F4C]";
            }
            else
            {
                number = "[FBFFFF]";
            }
            number += count.ToString();
            SelectItem.m_Item.SetCountLabel(number);

            //播放道具特效
            PlayCostItemEffect();
        }
    }

    #region 道具特效
    /// <summary>
    /// The first call after isInit is set only hides the effect and clears the flag; later calls
    /// restart it by toggling the root off and on.
    /// </summary>
    private void PlayCostItemEffect()
    {
        if (isInit == true)
        {
            m_itemDelEffectRoot.SetActive(false);
            isInit = false;
            return;
        }

        m_itemDelEffectRoot.SetActive(false);
        m_itemDelEffectRoot.SetActive(true);
    }
    #endregion

    /// <summary>
    /// The click arrives on the item's own object, and the slot component sits on its parent.
    /// Clicking the already selected slot forwards to BtnOnClickNoneBtn and keeps the selection.
    /// Otherwise NQuaityID is found by matching item ids, and Speed is set from it.
    /// </summary>
    private void OnSelectItemOnClick(GameObject child)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

        GameObject parent = child.transform.parent.gameObject;
        if (parent == null)
            return;

        ShengBingCostItem xItem = CheckAndAddComp<ShengBingCostItem>(parent, true);

        if (xItem == SelectItem)
        {
            SelectItem.m_Item.BtnOnClickNoneBtn();
            return;
        }

        if (SelectItem != null)
        {
            SelectItem.SetSelect(false);
        }
        SelectItem = xItem;
        SelectItem.SetSelect(true);
        m_itemDelEffectRoot.transform.localPosition = SelectItem.transform.localPosition;

        for (int i = 0; i < ItemIDList.Length; i++)
        {
            if (ItemIDList[i] == SelectItem.m_Item.Item.ItemId)
            {
                NQuaityID = i;
                break;
            }
        }

        switch (NQuaityID)
        {
            case 0:
                Speed = 100;
                break;
            case 1:
                Speed = 400;
                break;
            case 2:
                Speed = 1000;
                break;
            default:
                Speed = 1000;
                break;
        }
    }

    private void SendBuyGiftMsg()
    {
        // Asks the server to continue the purchase of the gift entry currently held in vConPurTab.
        CG_ContinueBuy_Ask msg = new CG_ContinueBuy_Ask();
        msg.Id = vConPurTab.Id;

        NetworkSystem.Instance.SendMessage(msg);
    }
    private void BuyGiftBtnOnClick()
    {
        Utils.GoToConPurchaseUI(26);
    }

    /// <summary>
    /// 满足条件，且未购买礼包，可以展示礼包
    /// </summary>
    private bool CanShowBuyGift()
    {
        DateTime dateTime = ServerTimeHelper.GetCurDateTime();
        int mdData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vConPurTab.Mdid);
        if (mdData > 0)
        {
            if (dateTime <= Utils.GetAnsiDateTime(mdData).AddSeconds(vConPurTab.ExistTime)
                && Utils.CanShowGiftBox())
            {
                return !GiftHasAllBuy;
            }
        }
        return false;
    }
    private void UpdateBuyGiftObjState(int type = -1)
    {
        // Registered for Event_ConPurchaseStateUpdate. The default -1, used from InitInspector,
        // only refreshes visibility; any other value also opens the purchase UI with that value.
        m_BuyGiftObj.gameObject.SetActive(CanShowBuyGift());
        if (type == -1) return;

        Utils.GoToConPurchaseUI(type);
    }
    /// <summary>
    /// 礼包剩余时间倒计时
    /// </summary>
    private void RefreshTime()
    {
        if (vConPurTab == null)
            return;

        DateTime dateTime = ServerTimeHelper.GetCurDateTime();
        int mdData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vConPurTab.Mdid);
        if (dateTime > Utils.GetAnsiDateTime(mdData).AddSeconds(vConPurTab.ExistTime)) return;//已过期

        TimeSpan span = Utils.GetAnsiDateTime(mdData).AddSeconds(vConPurTab.ExistTime) - dateTime;

        if (m_lastSecond != span.Seconds)
        {
            string timeStr = string.Empty;
            if (span.Days != 0)
            {
                timeStr = span.Days.ToString() + Utils.Day + span.Hours.ToString() + Utils.Hour + span.Minutes.ToString() +
                                                            Utils.Minute + span.Seconds.ToString() + Utils.Second;
            }
            else if (span.Hours != 0)
            {
                timeStr = span.Hours.ToString() + Utils.Hour + span.Minutes.ToString() + Utils.Minute + span.Seconds.ToString() + Utils.Second;
            }
            else if (span.Minutes != 0)
            {
                timeStr = span.Minutes.ToString() + Utils.Minute + span.Seconds.ToString() + Utils.Second;
            }
            else
            {
                timeStr = span.Seconds.ToString() + Utils.Second;
            }

            m_BuyGiftTime.text = StrDictionary.GetClientDictionaryString(3201004, timeStr);
            m_lastSecond = span.Seconds;
        }
    }
    /// <summary>
    /// 获取当前续购礼包数据
    /// </summary>
    private void GetCurrentConPurTab()
    {
        List<Tab_ContinuousGiftBags> nTabs = new List<Tab_ContinuousGiftBags>();
        List<Tab_ContinuousGiftBags> datas = Garrevex.DataInstance<Tab_ContinuousGiftBags>.Instance.ListData;

        for (int i = 0; i < datas.Count; i++)
        {
            if (datas[i].Id / 100 == 26)
                nTabs.Add(datas[i]);
        }

        for (int i = 0; i < nTabs.Count; i++)
        {
            if (CanBuyItemByRefresh(nTabs[i].RMBID))
            {
                GiftHasAllBuy = false;
                vConPurTab = nTabs[i];
                break;
            }
        }

        //所有礼包都买完了
        if (vConPurTab == null && nTabs.Count > 0)
            vConPurTab = nTabs[nTabs.Count - 1];
    }

    /// <summary>
    /// Decides from the RMB table row whether another purchase is allowed. A missing row gives
    /// false, and refresh types -1, 0 and unlisted values allow a purchase. Types 1 to 5 need a
    /// non-negative MDId, otherwise they give false.
    /// </summary>
    private bool CanBuyItemByRefresh(int vCurRMBID)
    {
        Garrevex.Tab_RMB tabRMB = Garrevex.DataInstance<Garrevex.Tab_RMB>.Instance.GetDataById(vCurRMBID);
        if (tabRMB == null)
        {
            return false;
        }
        bool bCanBuy = true;

        int nBuy = -1;
        int rValue = -1;
        switch (tabRMB.RefreshType)
        {
            case 1://每日刷新次数
                {
                    if (tabRMB.MDId < 0)
                    {
                        bCanBuy = false;
                    }
                    else
                    {
                        int nLimit = tabRMB.LimitValue;
                        nBuy = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tabRMB.MDId);
                        // For types 1 to 3 the mission value is packed: nBuy / 1000 goes to
                        // CheckRefreshTime for the period, and only when the result equals nBuy /
                        // 100 are the last two digits treated as the purchase count. For example,
                        // nBuy 123405 gives 123, 1234 and a count of 5, which is blocked when
                        // LimitValue is 5 or less.
                        rValue = Garrevex.TimeCheckHelp.CheckRefreshTime(nBuy / 1000, Garrevex.ERefreshType.Daily);
                        if (nBuy / 100 == rValue)
                        {
                            int count = nBuy % 100;
                            if (nBuy % 100 >= tabRMB.LimitValue)
                            {
                                bCanBuy = false;
                            }
                        }
                    }
                }
                break;
            case 2://每周刷新次数
                {
                    if (tabRMB.MDId < 0)
                    {
                        bCanBuy = false;
                    }
                    else
                    {
                        int nLimit = tabRMB.LimitValue;
                        nBuy = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tabRMB.MDId);
                        rValue = Garrevex.TimeCheckHelp.CheckRefreshTime(nBuy / 1000, Garrevex.ERefreshType.Weekly);
                        if (nBuy / 100 == rValue)
                        {
                            int count = nBuy % 100;
                            if (nBuy % 100 >= tabRMB.LimitValue)
                            {
                                bCanBuy = false;
                            }
                        }
                    }
                }
                break;
            case 3://每月刷新次数
                {
                    if (tabRMB.MDId < 0)
                    {
                        bCanBuy = false;
                    }
                    else
                    {
                        int nLimit = tabRMB.LimitValue;
                        nBuy = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tabRMB.MDId);
                        rValue = Garrevex.TimeCheckHelp.CheckRefreshTime(nBuy / 1000, Garrevex.ERefreshType.Month);
                        if (nBuy / 100 == rValue)
                        {
                            int count = nBuy % 100;
                            if (nBuy % 100 >= tabRMB.LimitValue)
                            {
                                bCanBuy = false;
                            }
                        }
                    }
                }
                break;
            case 4://总购买次数
            case 5:
                {
                    if (tabRMB.MDId < 0)
                    {
                        bCanBuy = false;
                    }
                    else
                    {
                        int nLimit = tabRMB.LimitValue;
                        nBuy = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tabRMB.MDId);
                        // Types 4 and 5 compare the whole mission value with LimitValue, with no
                        // period check.
                        if (nBuy >= tabRMB.LimitValue)
                        {
                            bCanBuy = false;
                        }
                    }
                }
                break;
            case -1:
            case 0:
            default:
                break;
        }
        return bCanBuy;
    }

    #endregion
}
