/*
 * Feeds bag items into one target unit: it shows the target's level, experience and attributes,
 * lets the player pick material units from a filtered four-column grid, previews the level they
 * would reach, and sends a CG_BenYuanItemLevelUp message. InitShow, fired through
 * Event_BenYuanQiangHuaInit, sets m_Unit, draws it with ShowContent and builds m_BagList, which
 * OnRenderWrapContent draws row by row. The selection is kept twice: m_SelectItemList holds the
 * picking order and m_SelectFrameDic holds each guid's frame state. Each selection change ends in
 * ResetLevelUpBtn and ShowExp, so the button and the preview match the list. The filters, the
 * select-all check and the double toggle clear and rebuild the selection, and the bag-update and
 * level-up-success events reset the preview.
 */
using UnityEngine;
using Garrevex;
using System;
using System.Collections.Generic;
using System.Text;

public class BenYuanQiangHuaPanel : ComponentBase
{
    #region Left Part

    [Header("Left Part")]

    private UISprite m_QualityBg;
    private UILabel m_TargetName;
    private UILabel m_TargetScore;
    private UILabel m_CurrLv;
    private UILabel m_NextLv;
    private UILabel m_TipLabel;
    private UILabel m_Exp;
    private UILabel m_CountLabel;
    private UILabel m_DoubleCostCountLabel;
    private UILabel m_DoubleTipLabel;
    private UILabel m_CountTipLabel;
    /// <summary>
    /// Each array has three slots, and slot i shows entry i of a level-up row's attribute lists.
    /// InitVariables replaces these arrays before InitInspector fills them.
    /// </summary>
    private UILabel[] m_CurrAttrs = new UILabel[3];
    private UILabel[] m_NextAttrs = new UILabel[3];

    private BenYuanItemCtrl m_TargetItem;
    private UIScrollView m_ScrollView;
    private UICustomWrapContent m_WrapContent;
    private UISlider m_ExpSlider;
    private UISlider m_ExpSliderAdded;

    private GameObject m_LvArrow;
    /// <summary>
    /// The arrows and effect points line up by index with m_NextAttrs and m_CurrAttrs.
    /// </summary>
    private GameObject[] m_ArrowSprites = new GameObject[3];

    private GameObject[] m_EffectPoints = new GameObject[3];

    private GameObject m_TypePanel;
    private GameObject m_PartPanel;
    private GameObject m_SelectAllCheck;

    private GameObject m_TypeButton;
    private GameObject m_PartButton;

    /// <summary>
    /// Binds every widget by its fixed position in the AttributeList on the same transform, so the
    /// prefab's list order is the contract. Labels 0-9 are single fields, 10-12 are current
    /// attributes and 13-15 are next attributes. Game objects 0-16 are single fields, 17-19 are
    /// arrows and 20-22 are effect points. Reordering the prefab lists rewires the panel.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attrList = transform.GetComponent<AttributeList>();
        List<GameObject> lstGO = attrList.m_lstGameObj;
        List<UILabel> lstLabel = attrList.m_lstLabel;
        List<UISprite> lstSprite = attrList.m_lstSprite;
        List<UIButton> lstBtn         = attrList.m_lstUIButton;
        

        m_QualityBg = lstSprite[0];

        // target item info
        m_TargetName = lstLabel[0];
        m_TargetScore = lstLabel[1];
        m_CurrLv = lstLabel[2];
        m_NextLv = lstLabel[3];
        m_TipLabel = lstLabel[4];
        m_Exp = lstLabel[5];

        m_CountLabel = lstLabel[6];
        m_DoubleCostCountLabel = lstLabel[7];
        m_DoubleTipLabel = lstLabel[8];
        m_CountTipLabel = lstLabel[9];
        for (int i = 0; i < m_CurrAttrs.Length; i++)
        {
            m_CurrAttrs[i] = lstLabel[10 + i];
        }
        for (int i = 0; i < m_NextAttrs.Length; i++)
        {
            // The index is offset by the current-attribute count, so with three slots this reads
            // labels 13, 14 and 15.
            m_NextAttrs[i] = lstLabel[10 + m_CurrAttrs.Length + i];
        }
        m_TargetItem = CheckAndAddComp<BenYuanItemCtrl>(lstGO[0]);
        m_ScrollView = lstGO[1].GetComponent<UIScrollView>();
        m_WrapContent = lstGO[2].GetComponent<UICustomWrapContent>();
        m_ExpSlider = lstGO[3].GetComponent<UISlider>();
        m_ExpSliderAdded = lstGO[4].GetComponent<UISlider>();

        m_LvArrow = lstGO[5];
        for (int i = 0; i < m_ArrowSprites.Length; i++)
        {
            // The arrows start at game object 17, after the single fields 0-16, and the effect
            // points follow at 20-22.
            m_ArrowSprites[i] = lstGO[17 + i];
        }

        for (int i = 0; i < m_EffectPoints.Length; i++)
        {
            m_EffectPoints[i] = lstGO[17 + m_ArrowSprites.Length + i];
        }

        m_TypePanel = lstGO[6];
        m_PartPanel = lstGO[7];
        m_SelectAllCheck = lstGO[8];

        m_TypeButton = lstGO[9];
        m_PartButton = lstGO[10];

        // These fields are declared in the Right Part region but are bound here, so this method
        // must run before Init uses them.
        m_DoubleCostCheck = lstGO[11];
        m_NormalCost = lstGO[12];
        m_DoubleCost = lstGO[13];
        m_LevelUpBtn = lstGO[14];
        m_StepUpBtn = lstGO[15];

        m_EffectParent = lstGO[16];


        UIEventListener.Get(m_TypeButton).onClick = OnSelectBtnClick;
        UIEventListener.Get(m_PartButton).onClick = OnSelectBtnClick;

        lstBtn[0].onClick.Add(new EventDelegate(OnQiangHuaBtnClick));
        lstBtn[1].onClick.Add(new EventDelegate(OnDoubleExpBtnClick));
        lstBtn[2].onClick.Add(new EventDelegate(OnGoToStepUpBtnClick));
        lstBtn[3].onClick.Add(new EventDelegate(OnAllBtnClick));

        // type List
        for (int i = 0; i < 4; i++)
        {
            // Buttons 6-9 are the type options and 10-17 are the part options. Their handlers read
            // the option value from a UILabel on the clicked object, not from the list index.
            UIEventListener.Get(lstBtn[6 + i].gameObject).onClick = OnTypeBtnClick;
        }

        // part List
        for (int i = 0; i < 8; i++)
        {
            UIEventListener.Get(lstBtn[10 + i].gameObject).onClick = OnPartBtnClick;
        }

        // Buttons 18 and 19 are the masks of the two dropdown lists, and button 20 closes the
        // panel.
        lstBtn[18].onClick.Add(new EventDelegate(OnTypeMaskClick));
        lstBtn[19].onClick.Add(new EventDelegate(OnPartMaskClick));
        lstBtn[20].onClick.Add(new EventDelegate(OnCloseBtnClick));
    }

    #endregion

    #region Right Part
    /// <summary>
    /// The denominator of the count label. The remaining selection quota is this value minus
    /// m_LevelUpCount, so 30 - 27 leaves 3 units.
    /// </summary>
    private const int BenYuanItemMaxLvUpTime = 30;
    /// <summary>
    /// InitVariables sets these to 4 and 500. Their quotient, 125, is the row count that every grid
    /// refresh passes, whatever the number of items.
    /// </summary>
    private int BAG_COLUMNS;
    private int BAG_CAPACITY;
    /// <summary>
    /// ShowExp sets this when the selection would reach MaxLevel. While it is true, CheckMaxClick
    /// refuses new picks until a selected unit is clicked again or the selection is cleared.
    /// </summary>
    private bool m_isNextMax;
    /// <summary>
    /// Toggled by the double button. It doubles GetItemExp for items with a positive DoubleCost,
    /// adds the money check in ConfirmLevelUp and is sent as IsDouble.
    /// </summary>
    private bool m_isDouble;
    private bool m_IsSelectAll;
    /// <summary>
    /// Tracks whether anything is selected; OnQiangHuaBtnClick ignores clicks while this is false.
    /// </summary>
    private bool m_CanLevelUpBtnClick;
    /// <summary>
    /// Holds the experience left over once the preview reaches a level whose row has a negative
    /// Exp. A positive value makes CheckExpExpand ask for confirmation, and RefreshInit sets it
    /// back to 0.
    /// </summary>
    private int m_ExpExpand;
    /// <summary>
    /// ShowContent unpacks this count from mission data and sets it to 0 when the refresh check
    /// reports a new period.
    /// </summary>
    private int m_LevelUpCount;
    private GameObject m_DoubleCostCheck;
    private GameObject m_NormalCost;
    private GameObject m_DoubleCost;
    private GameObject m_LevelUpBtn;
    private GameObject m_StepUpBtn;
    private GameObject m_EffectParent;

    private BenYuanData BenYuanData
    {
        get { return GameManager.gameManager.PlayerDataPool.BenYuanData; }
    }

    /// <summary>
    /// The sum of GetDoubleCost over the selection. ShowExp writes it and ConfirmLevelUp compares
    /// it with the Tael amount.
    /// </summary>
    private long m_DoubleCostCount;
    /// <summary>
    /// The target unit. It is kept out of the grid and sent as the message Guid.
    /// </summary>
    private WELTATROBenYuanItemUnit m_Unit;

    private UIWrapContentHelper m_WrapContentHelper;

    /// <summary>
    /// Slot [0] holds the type filter and slot [1] the part filter; -1 in a slot means no filter.
    /// </summary>
    private List<int> m_SelectIndex;
    /// <summary>
    /// Rows of at most BAG_COLUMNS units; OnRenderWrapContent draws row n for wrap index n.
    /// </summary>
    private List<List<WELTATROBenYuanItemUnit>> m_BagList;
    private List<WELTATROBenYuanItemUnit> m_SelectAllBag; // 全选情况下筛选之后的背包数据
    /// <summary>
    /// Selected units in the order they were picked. Contains checks keep out duplicates, and
    /// SelectAll and DoubleCheckMax use this order when they trim the selection.
    /// </summary>
    private List<WELTATROBenYuanItemUnit> m_SelectItemList;

    // key : item guid   , value: isSelect
    private Dictionary<long, bool> m_SelectFrameDic;

    /// <summary>
    /// Records which dropdown was used last; the mask handlers set None.
    /// </summary>
    private enum ESelectType
    {
        Invalid,
        Type,
        Part,
        None,
    }
    private ESelectType m_SelectType = ESelectType.Invalid; // 最后一次点击的按钮

    /// <summary>
    /// Awake calls this first because InitInspector writes into the arrays created here. Both
    /// filter slots start at -1, so the first build shows the whole bag.
    /// </summary>
    private void InitVariables()
    {
        m_CurrAttrs = new UILabel[3];
        m_NextAttrs = new UILabel[3];
        m_ArrowSprites = new GameObject[3];
        m_EffectPoints = new GameObject[3];
        BAG_COLUMNS = 4;
        BAG_CAPACITY = 500;
        m_SelectIndex = new List<int>() { -1, -1 };
        m_BagList = new List<List<WELTATROBenYuanItemUnit>>();
        m_SelectAllBag = new List<WELTATROBenYuanItemUnit>();
        m_SelectItemList = new List<WELTATROBenYuanItemUnit>();
        m_SelectFrameDic = new Dictionary<long, bool>();
        m_SelectType = ESelectType.Invalid;
    }
    #endregion

    #region System Function

    /// <summary>
    /// The order matters: variables, then widget binding, then the wrap helper whose render
    /// callback reads m_BagList, then Init, which uses the bound widgets. OnEnable is called
    /// directly at the end so the event handlers are registered.
    /// </summary>
    public override void Awake()
    {
        InitVariables();
        InitInspector();
        m_WrapContentHelper = UIWrapContentHelper.Create(m_WrapContent);
        m_WrapContentHelper.OnRenderEvent = OnRenderWrapContent;
        Init();

        OnEnable();
    }
    /// <summary>
    /// Registers the four handlers that drive the panel: init with a target, grid clicks, bag
    /// updates and level-up success. OnDisable removes the same four with matching signatures.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<WELTATROBenYuanItemUnit>(EEventType.Event_BenYuanQiangHuaInit, InitShow);
        CEventManager.Instance.RegisterEvent<WELTATROBenYuanItemUnit, BenYuanItemCtrl, bool>(EEventType.Event_BenYuanItemClick, OnItemClick);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBenYuanBagList, OnRefreshBagList);
        CEventManager.Instance.RegisterEvent<WELTATROBenYuanItemUnit>(EEventType.Event_BenYuanItemLevelUpSuccess, OnLevelUpSuccess);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<WELTATROBenYuanItemUnit>(EEventType.Event_BenYuanQiangHuaInit, InitShow);
        CEventManager.Instance.UnRegisterEvent<WELTATROBenYuanItemUnit, BenYuanItemCtrl, bool>(EEventType.Event_BenYuanItemClick, OnItemClick);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBenYuanBagList, OnRefreshBagList);
        CEventManager.Instance.UnRegisterEvent<WELTATROBenYuanItemUnit>(EEventType.Event_BenYuanItemLevelUpSuccess, OnLevelUpSuccess);
    }
    
    /// <summary>
    /// Unregisters the handlers through OnDisable so a destroyed panel no longer receives events.
    /// </summary>
    public override void OnDestroy()
    {
        this.OnDisable();
    }
    
    /// <summary>
    /// Puts the widgets into the empty state: no next level, the level-up button shown but
    /// inactive, normal cost shown, dropdowns and the check mark hidden, and the added-experience
    /// bar at zero.
    /// </summary>
    private void Init()
    {
        // variables init
        m_LvArrow.SetActive(false);
        m_NextLv.gameObject.SetActive(false);
        m_LevelUpBtn.SetActive(true);
        m_StepUpBtn.SetActive(false);
        m_NormalCost.SetActive(true);
        m_DoubleCost.SetActive(false);
        m_SelectAllCheck.SetActive(false);
        m_DoubleCostCheck.SetActive(false);
        m_TypePanel.SetActive(false);
        m_PartPanel.SetActive(false);
        m_LevelUpBtn.transform.Find("Active").gameObject.SetActive(false);
        m_LevelUpBtn.transform.Find("Inactive").gameObject.SetActive(true);
        for (int i = 0; i < m_ArrowSprites.Length; i++)
        {
            m_ArrowSprites[i].SetActive(false);
            m_CurrAttrs[i].gameObject.SetActive(false);
            m_NextAttrs[i].gameObject.SetActive(false);
        }
        m_DoubleCostCountLabel.text = m_DoubleCostCount.ToString();
        m_DoubleTipLabel.text = StrDictionary.GetClientDictionaryString(25105);
        m_CountTipLabel.text = StrDictionary.GetClientDictionaryString(25115);
        m_ExpSliderAdded.value = 0;
    }

    /// <summary>
    /// Clears only the preview (next level, arrows, attribute labels, double cost and leftover
    /// experience) and recomputes the button from the current selection. Callers then run
    /// ShowContent to redraw the base values.
    /// </summary>
    private void RefreshInit()
    {
        m_LvArrow.SetActive(false);
        m_NextLv.gameObject.SetActive(false);
        m_DoubleCostCount = 0;
        m_DoubleCostCountLabel.text = m_DoubleCostCount.ToString();
        m_ExpExpand = 0;
        for (int i = 0; i < m_ArrowSprites.Length; i++)
        {
            m_ArrowSprites[i].SetActive(false);
            m_CurrAttrs[i].gameObject.SetActive(false);
            m_NextAttrs[i].gameObject.SetActive(false);
        }
        ResetLevelUpBtn();
    }

    // 初始化界面显示
    public void InitShow(WELTATROBenYuanItemUnit vUnit)
    {
        // m_Unit is set before ShowContent, which can return early, so the grid build still
        // excludes this unit.
        m_Unit = vUnit;
        ShowContent(vUnit);
        RefreshBagBySelectType();
    }

    /// <summary>
    /// Rebuilds the grid from scratch: reset the scroll, clear the rows, append new rows through
    /// GetBagListBySelect, then refresh with the fixed 125 rows. Rows past the data are drawn as
    /// empty slots.
    /// </summary>
    private void RefreshBagBySelectType()
    {
        m_WrapContentHelper.ResetScroll();
        m_BagList.Clear();

        GetBagListBySelect();

        m_WrapContentHelper.Refresh(BAG_CAPACITY / BAG_COLUMNS);
    }

    /// <summary>
    /// Redraws the target's base state from the tables. If the unit, its item row or its level-up
    /// row is missing, the method returns before changing anything and the previous display stays.
    /// The level-up row is keyed by component, quality, step and current level.
    /// </summary>
    public void ShowContent(WELTATROBenYuanItemUnit vUnit)
    {
        if (vUnit == null)
            return;

        var itemData = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(vUnit.Id);
        if (itemData == null)
            return;

        int levelUpId = BenYuanData.GetLevelUpId(itemData.Component, itemData.Quality, itemData.Step, vUnit.Level);
        var levelUpData = DataInstance<Tab_BenYuanItemLevelUp>.Instance.GetDataById(levelUpId);
        if (levelUpData == null)
            return;

        m_Unit = vUnit;
        m_TargetItem.gameObject.name = m_Unit.Id.ToString();
        m_TargetItem.ChangeItem(m_Unit);
        m_TargetName.text = itemData.Name;
        m_TargetScore.text = BenYuanData.GetCombatPower(m_Unit).ToString();
        m_TipLabel.text = StrDictionary.GetClientDictionaryString(25101);

        // The mission value packs two numbers: everything above the last three digits goes to
        // CheckRefreshTime, and the last three digits are the count. For 19000012, lastTime is
        // 19000 and the count is 12. If CheckRefreshTime returns a value other than lastTime, the
        // count starts again at 0.
        int lastExpUpTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_BenYuanDecomposeCount);
        int lastTime = lastExpUpTime / 1000;
        int newTime = TimeCheckHelp.CheckRefreshTime(lastTime, ERefreshType.DailyAtFive);
        m_LevelUpCount = lastExpUpTime % 1000;
        if (lastTime != newTime)
        {
            m_LevelUpCount = 0;
        }
        StringBuilder sb = MyStrBuilder.Get();
        string countLabel = sb.Append(m_LevelUpCount).Append("/").Append(BenYuanItemMaxLvUpTime).ToString();
        MyStrBuilder.Recycle(sb);
        m_CountLabel.text = countLabel;
        m_ExpSliderAdded.value = 0;
        // 满级
        if (m_Unit.Level == itemData.MaxLevel)
        {
            sb = MyStrBuilder.Get();
            m_CurrLv.text = sb.Append("Lv.").Append(m_Unit.Level).Append("  ").Append(StrDictionary.GetClientDictionaryString(1663013)).ToString();
            MyStrBuilder.Recycle(sb);
            // The max-level branch also shifts the label left and swaps the level-up button for
            // the step-up button. Other handlers test m_StepUpBtn.activeSelf to block changes in
            // this state.
            m_CurrLv.transform.localPosition = new Vector3(-163, m_CurrLv.transform.localPosition.y, m_CurrLv.transform.localPosition.z);
            m_Exp.text = StrDictionary.GetClientDictionaryString(1663014);
            m_NormalCost.SetActive(false);
            m_DoubleCost.SetActive(false);
            m_LevelUpBtn.SetActive(false);
            m_StepUpBtn.SetActive(true);
            m_ExpSlider.value = 1;
        }
        else
        {
            sb = MyStrBuilder.Get();
            m_CurrLv.text = sb.Append("Lv.").Append(m_Unit.Level).ToString();
            MyStrBuilder.Recycle(sb);

            // A row with an Exp of zero or less leaves the text and the bar unchanged. Otherwise
            // the bar is clamped, so 150/100 fills it to 1.0.
            if (levelUpData.Exp > 0)
            {
                sb = MyStrBuilder.Get();
                m_Exp.text = sb.Append(m_Unit.Exp).Append("/").Append(levelUpData.Exp).ToString();
                MyStrBuilder.Recycle(sb);
                float expRate = (float)m_Unit.Exp / (float)levelUpData.Exp;
                expRate = Mathf.Min(expRate, 1.0f);
                m_ExpSlider.value = expRate;
            }
        }

        // Attribute slot i follows list index i. Negative ids are skipped, so those labels stay
        // hidden from Init or RefreshInit.
        for (int i = 0; i < levelUpData.AttrIdList.Count; i++)
        {
            if (levelUpData.AttrIdList[i] >= 0)
            {
                int attrId = levelUpData.AttrIdList[i];
                m_CurrAttrs[i].gameObject.SetActive(true);
                sb = MyStrBuilder.Get();
                m_CurrAttrs[i].text = sb.Append(StrDictionary.GetClientDictionaryString(attrId)).Append(" +").Append(levelUpData.AttrValueList[i]).ToString();
                MyStrBuilder.Recycle(sb);
            }
        }
    }
    #endregion
    #region Wrap Content
    // 获取背包物品列表
    private void GetBagList()
    {
        // Splits the whole sorted bag into rows of BAG_COLUMNS, with a shorter last row, without
        // filtering or removing the target. For example, 10 items give rows of 4, 4 and 2.
        List<WELTATROBenYuanItemUnit> bagList = new List<WELTATROBenYuanItemUnit>();
        bagList.AddRange(BenYuanData.BagList);
        bagList.Sort(BenYuanData.CompareTo1);
        int row = bagList.Count / BAG_COLUMNS;
        int col = bagList.Count % BAG_COLUMNS;
        for (int i = 0; i < row; i++)
        {
            List<WELTATROBenYuanItemUnit> rowList = new List<WELTATROBenYuanItemUnit>();
            for (int j = 0; j < BAG_COLUMNS; j++)
            {
                rowList.Add(bagList[i * BAG_COLUMNS + j]);
            }
            m_BagList.Add(rowList);
        }
        if (col > 0)
        {
            List<WELTATROBenYuanItemUnit> rowList = new List<WELTATROBenYuanItemUnit>();
            for (int i = 0; i < col; i++)
            {
                rowList.Add(bagList[row * BAG_COLUMNS + i]);
            }
            m_BagList.Add(rowList);
        }
    }

    /// <summary>
    /// Copies the bag, removes the unit whose Guid matches m_Unit so the target is never offered as
    /// its own material, then sorts and applies both filter slots. The result goes into
    /// m_SelectAllBag and its rows are appended to m_BagList. Units without an item row are left
    /// out in every filter case.
    /// </summary>
    private void GetBagListBySelect()
    {
        List<WELTATROBenYuanItemUnit> bagList = new List<WELTATROBenYuanItemUnit>();
        bagList.AddRange(BenYuanData.BagList);

        // The loop breaks right after Remove, so it never continues over the shifted list.
        for (int i = 0; i < bagList.Count; i++)
        {
            var unit = bagList[i];
            if (unit.Guid == m_Unit.Guid)
            {
                bagList.Remove(unit);
                break;
            }
        }

        // Sorting before filtering fixes the order SelectAll uses to pick its first units.
        bagList.Sort(BenYuanData.CompareTo1);

        List<WELTATROBenYuanItemUnit> newBagList = new List<WELTATROBenYuanItemUnit>();
        for (int i = 0; i < bagList.Count; i++)
        {
            var unit = bagList[i];
            var itemData = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(unit.Id);
            if (itemData != null)
            {
                // 没有选择，全部添加
                if (m_SelectIndex[0] == -1 && m_SelectIndex[1] == -1)
                {
                    newBagList.Add(bagList[i]);
                }
                // 0 : 所有类型
                else if (m_SelectIndex[1] == -1)
                {
                    // 1 : 橙金
                    if (m_SelectIndex[0] == 1)
                    {
                        if (itemData.Quality == 2 && itemData.Component != 0)
                        {
                            newBagList.Add(bagList[i]);
                        }
                    }
                    // 2 : 红
                    else if (m_SelectIndex[0] == 2)
                    {
                        if (itemData.Quality > 2 && itemData.Component != 0)
                        {
                            newBagList.Add(bagList[i]);
                        }
                    }
                    // 3 : 天道
                    else if (m_SelectIndex[0] == 3)
                    {
                        if (itemData.Component == 0)
                        {
                            newBagList.Add(bagList[i]);
                        }
                    }
                }
                // 所有类型，单一部位
                else if (m_SelectIndex[0] == -1)
                {
                    // The part-only filter keeps units whose Component equals the part value. A
                    // part option of 0 is stored as -1, so it never reaches this branch.
                    if (m_SelectIndex[1] > 0)
                    {
                        if (itemData.Component == m_SelectIndex[1])
                        {
                            newBagList.Add(bagList[i]);
                        }
                    }
                }
                else if (m_SelectIndex[0] == 1)
                {
                    // With both filters set, types 1 and 2 combine their quality rule with the
                    // component match.
                    if (m_SelectIndex[1] > 0)
                    {
                        if (itemData.Component == m_SelectIndex[1] && itemData.Quality == 2)
                        {
                            newBagList.Add(bagList[i]);
                        }
                    }
                }
                else if (m_SelectIndex[0] == 2)
                {
                    if (m_SelectIndex[1] > 0)
                    {
                        if (itemData.Component == m_SelectIndex[1] && itemData.Quality > 2)
                        {
                            newBagList.Add(bagList[i]);
                        }
                    }
                }
            }
        }

        // SelectAll draws from this filtered, sorted copy, which excludes the target.
        m_SelectAllBag.Clear();
        m_SelectAllBag.AddRange(newBagList);

        int row = newBagList.Count / BAG_COLUMNS;
        int col = newBagList.Count % BAG_COLUMNS;
        for (int i = 0; i < row; i++)
        {
            List<WELTATROBenYuanItemUnit> rowList = new List<WELTATROBenYuanItemUnit>();
            for (int j = 0; j < BAG_COLUMNS; j++)
            {
                rowList.Add(newBagList[i * BAG_COLUMNS + j]);
            }
            m_BagList.Add(rowList);
        }
        if (col > 0)
        {
            List<WELTATROBenYuanItemUnit> rowList = new List<WELTATROBenYuanItemUnit>();
            for (int i = 0; i < col; i++)
            {
                rowList.Add(newBagList[row * BAG_COLUMNS + i]);
            }
            m_BagList.Add(rowList);
        }
    }

    #endregion

    #region General Function
    /// <summary>
    /// Hides both lists and turns both arrows back to 0 degrees; OnSelectBtnClick turns an arrow to
    /// 180 degrees when its list opens.
    /// </summary>
    private void CloseAllSelectPanel()
    {
        m_TypePanel.SetActive(false);
        m_TypeButton.transform.Find("Arrow").localRotation = Quaternion.Euler(0, 0, 0);
        m_PartPanel.SetActive(false);
        m_PartButton.transform.Find("Arrow").localRotation = Quaternion.Euler(0, 0, 0);
    }

    // 清除选中框
    private void ClearSelectFrame()
    {
        if (m_SelectFrameDic != null && m_SelectFrameDic.Count > 0)
        {
            m_SelectFrameDic.Clear();
        }
    }

    // 清除选中列表
    private void ClearSelectList()
    {
        if (m_SelectItemList != null && m_SelectItemList.Count > 0)
        {
            m_SelectItemList.Clear();
        }
    }

    // 检查是否已经满级
    private bool CheckLevelMax()
    {
        // Tells whether the current selection already carries the target to MaxLevel, using the
        // same level walk as ShowExp without touching the display. A null list, a missing row or a
        // negative total returns true, which makes SelectAll and DoubleCheckMax stop adding.
        if (m_SelectItemList == null)
            return true;

        var itemData = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(m_Unit.Id);
        if (itemData == null)
            return true;

        int levelUpId = BenYuanData.GetLevelUpId(itemData.Component, itemData.Quality, itemData.Step, m_Unit.Level);
        var levelUpData = DataInstance<Tab_BenYuanItemLevelUp>.Instance.GetDataById(levelUpId);
        if (levelUpData == null)
            return true;

        int expTotal = 0;
        for (int i = 0; i < m_SelectItemList.Count; i++)
        {
            var item = m_SelectItemList[i];
            expTotal += this.GetItemExp(item);
        }
        if (expTotal < 0)
            return true;
        int expAfterAdded = m_Unit.Exp + expTotal;
        bool isMax = false;
        // 从下一级经验开始算
        if (expAfterAdded >= levelUpData.Exp)
        {
            // Worked walk: the target is at level 3 with MaxLevel 5, the row Exp is 100, the unit
            // Exp is 40 and the selection gives 200, so the total is 240 and the leftover 140.
            // Level 4 needs 120, which leaves 20. If level 5 has a negative Exp, curLv becomes
            // MaxLevel; if it needs more than 20, curLv becomes 5. Both count as max. If no row
            // breaks the loop, curLv stays 0.
            int curLv = 0;
            int expExpand = expAfterAdded - levelUpData.Exp;
            for (int i = 1; i <= itemData.MaxLevel - m_Unit.Level; i++)
            {
                int levelNext = BenYuanData.GetLevelUpId(itemData.Component, itemData.Quality, itemData.Step, m_Unit.Level + i);
                var levelNextData = DataInstance<Tab_BenYuanItemLevelUp>.Instance.GetDataById(levelNext);
                if (levelNextData != null)
                {
                    if (levelNextData.Exp < 0)
                    {
                        curLv = itemData.MaxLevel;
                        break;
                    }
                    else if (expExpand < levelNextData.Exp)
                    {
                        curLv = m_Unit.Level + i;
                        break;
                    }
                    else
                    {
                        expExpand -= levelNextData.Exp;
                    }
                }
            }
            isMax = (curLv >= itemData.MaxLevel);
        }
        return isMax;
    }

    // 界面显示经验条
    private void ShowExp()
    {
        // An empty selection falls back to RefreshInit plus ShowContent, which restores the base
        // display.
        if (m_SelectItemList == null)
            return;

        if (m_SelectItemList.Count == 0)
        {
            RefreshInit();
            ShowContent(m_Unit);
            return;
        }

        var itemData = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(m_Unit.Id);
        if (itemData == null)
            return;

        int levelUpId = BenYuanData.GetLevelUpId(itemData.Component, itemData.Quality, itemData.Step, m_Unit.Level);
        var levelUpData = DataInstance<Tab_BenYuanItemLevelUp>.Instance.GetDataById(levelUpId);
        if (levelUpData == null)
            return;

        int expTotal = 0;
        int costTotal = 0;
        for (int i = 0; i < m_SelectItemList.Count; i++)
        {
            var item = m_SelectItemList[i];
            expTotal += this.GetItemExp(item);
            costTotal += this.GetDoubleCost(item);
        }
        // m_DoubleCostCount is stored before the negative-total return, so the money check sees
        // the sum even when the preview stops early.
        m_DoubleCostCount = costTotal;
        if (expTotal < 0)
            return;
        int expAfterAdded = m_Unit.Exp + expTotal;
        // The text and the added bar show the raw total against the current level's requirement,
        // so 240/100 is shown as is and the bar is capped at full.
        if (levelUpData.Exp > 0)
        {
            StringBuilder sb = MyStrBuilder.Get();
            m_Exp.text = sb.Append(expAfterAdded).Append("/").Append(levelUpData.Exp).ToString();
            MyStrBuilder.Recycle(sb);
            float rate = (float)expAfterAdded / (float)levelUpData.Exp;
            rate = Mathf.Min(rate, 1.0f);
            m_ExpSliderAdded.value = rate;
        }
        m_DoubleCostCountLabel.text = costTotal.ToString();
        // 从下一级经验开始算
        if (expAfterAdded >= levelUpData.Exp)
        {
            int curLv = 0;
            // This is the same walk as CheckLevelMax, and it also maintains m_ExpExpand.
            // m_ExpExpand keeps the leftover when a negative-Exp row ends the walk and is set to 0
            // on each normal row, so only overflow past the last level remains.
            int expExpand = expAfterAdded - levelUpData.Exp;
            for (int i = 1; i <= itemData.MaxLevel - m_Unit.Level; i++)
            {
                int levelNext = BenYuanData.GetLevelUpId(itemData.Component, itemData.Quality, itemData.Step, m_Unit.Level + i);
                var levelNextData = DataInstance<Tab_BenYuanItemLevelUp>.Instance.GetDataById(levelNext);
                if (levelNextData != null)
                {
                    if (levelNextData.Exp < 0)
                    {
                        curLv = itemData.MaxLevel;
                        m_ExpExpand = expExpand;
                        break;
                    }
                    else
                    {
                        m_ExpExpand = 0;
                        if (expExpand < levelNextData.Exp)
                        {
                            curLv = m_Unit.Level + i;
                            break;
                        }
                        else
                        {
                            expExpand -= levelNextData.Exp;
                        }
                    }
                }
            }
            // When m_isNextMax is true, CheckMaxClick refuses new picks and the next-level label
            // gets the max suffix.
            m_isNextMax = (curLv >= itemData.MaxLevel);
            m_LvArrow.SetActive(true);
            m_NextLv.gameObject.SetActive(true);
            if (m_isNextMax)
            {
                StringBuilder sb = MyStrBuilder.Get();
                m_NextLv.text = sb.Append("Lv.").Append(curLv).Append("  ").Append(StrDictionary.GetClientDictionaryString(1663013)).ToString();
                MyStrBuilder.Recycle(sb);
            }
            else
            {
                StringBuilder sb = MyStrBuilder.Get();
                m_NextLv.text = sb.Append("Lv.").Append(curLv).ToString();
                MyStrBuilder.Recycle(sb);
            }

            // The next attributes come from the row for the predicted level curLv, so slot i lines
            // up with slot i of m_CurrAttrs.
            int levelUpIdNext = BenYuanData.GetLevelUpId(itemData.Component, itemData.Quality, itemData.Step, curLv);
            var levelUpDataNext = DataInstance<Tab_BenYuanItemLevelUp>.Instance.GetDataById(levelUpIdNext);
            if (levelUpDataNext == null)
                return;
            for (int i = 0; i < levelUpDataNext.AttrIdList.Count; i++)
            {
                if (levelUpDataNext.AttrIdList[i] >= 0)
                {
                    m_ArrowSprites[i].SetActive(true);
                    m_NextAttrs[i].gameObject.SetActive(true);
                    m_NextAttrs[i].text = levelUpDataNext.AttrValueList[i].ToString();
                }
            }
        }
        else
        {
            // When the total stays below the current requirement, the level arrow, next level and
            // next attributes are hidden again.
            m_LvArrow.SetActive(false);
            m_NextLv.gameObject.SetActive(false);
            for (int i = 0; i < itemData.AttrIdList.Count; i++)
            {
                m_ArrowSprites[i].SetActive(false);
                m_NextAttrs[i].gameObject.SetActive(false);
            }
        }
    }

    // 全选
    private void SelectAll(bool bSelect)
    {
        // Clears the selection. When checking, it adds units from m_SelectAllBag in order until
        // the quota of 30 - m_LevelUpCount is used or CheckLevelMax returns true. The check runs
        // after each add, so the unit that reaches max is kept; if two units reach max, the loop
        // stops after the second.
        m_IsSelectAll = bSelect;
        m_SelectAllCheck.SetActive(bSelect);
        ClearSelectFrame();
        ClearSelectList();
        int totalCount = BenYuanItemMaxLvUpTime - m_LevelUpCount;
        // An empty filtered bag returns here, after the lists are cleared but before the button,
        // preview and grid are redrawn.
        if (m_SelectAllBag == null || m_SelectAllBag.Count == 0)
            return;

        if (bSelect)
        {
            for (int i = 0; i < m_SelectAllBag.Count; i++)
            {
                if (i < totalCount)
                {
                    WELTATROBenYuanItemUnit unit = m_SelectAllBag[i];
                    if (unit != null)
                    {
                        m_SelectItemList.Add(unit);
                        m_SelectFrameDic.Add(unit.Guid, true);

                        if (this.CheckLevelMax())
                        {
                            break;
                        }
                    }
                }
            }
        }
        else
        {
            // Unchecking also lifts the max block so units can be picked again.
            m_isNextMax = false;
        }
        ResetLevelUpBtn();
        ShowExp();
        RefreshBagBySelectType();
    }

    // 增加的双倍经验
    private int GetDoubleCost(WELTATROBenYuanItemUnit vUnit)
    {
        // The money a unit adds in double mode: its DoubleCost when positive, otherwise 0, which
        // includes units without a table row.
        var itemData = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(vUnit.Id);
        if (itemData == null)
            return 0;

        if (itemData.DoubleCost > 0)
        {
            return itemData.DoubleCost;
        }
        return 0;
    }

    // 物品的经验
    private int GetItemExp(WELTATROBenYuanItemUnit vUnit)
    {
        // Computes the experience a unit gives as material. For quality 2 or below, it is the
        // unit's own Exp plus the table Exp. Above quality 2, it is the unit's own Exp, plus the
        // step-1 item's table Exp, plus the positive level-up Exp of each step up to the unit's
        // own step; within its own step, only levels below its current level count.
        int itemExp = 0;
        var itemData = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(vUnit.Id);
        if (itemData == null)
            return 0;
        // 本身经验+step1经验+自己等级以下所有升级经验
        itemExp += vUnit.Exp;
        if (itemData.Quality > 2)
        {
            // Keeps the thousands and above plus the last digit and clears the hundreds and tens.
            // For example, 12345 becomes 12005, and steps 1 and 2 are read as 12015 and 12025.
            int itemIdBase = vUnit.Id / 1000 * 1000 + vUnit.Id % 10;
            for (int i = 0; i < itemData.Step; i++)
            {
                int itemIdNext = itemIdBase + (i + 1) * 10;
                var itemNextData = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(itemIdNext);
                if (itemNextData != null)
                {
                    // step1 基本经验
                    if (i == 0)
                    {
                        itemExp += itemNextData.Exp;
                    }

                    // 当前阶数的所有升级经验
                    for (int j = 0; j <= itemNextData.MaxLevel; j++)
                    {
                        // 不是当前物品的那一阶、且不是满级的情况下，不加上全部经验
                        if (!((i + 1 >= itemData.Step) && (j >= vUnit.Level)))
                        {
                            // The level-up id is built directly: Component 3, Quality 4, step 2
                            // and level 5 give 3000000 + 400000 + 2000 + 5 = 3402005.
                            int levelUpItemLevelUpId = itemData.Component * 1000000 + itemData.Quality * 100000 + (i + 1) * 1000 + j;
                            var levelUpData = DataInstance<Tab_BenYuanItemLevelUp>.Instance.GetDataById(levelUpItemLevelUpId);
                            if (levelUpData != null)
                            {
                                if (levelUpData.Exp > 0)
                                {
                                    itemExp += levelUpData.Exp;
                                }
                            }
                        }
                    }
                }
            }
        }
        else
        {
            itemExp += itemData.Exp;
        }

        // Doubling applies to the whole sum, and only when double mode is on and the item has a
        // positive DoubleCost.
        if (m_isDouble && itemData.DoubleCost > 0)
        {
            itemExp = itemExp * 2;
        }
        return itemExp;
    }

    // 最大等级的物品
    private bool CheckMaxClick(WELTATROBenYuanItemUnit vClickItem)
    {
        // While the preview is at max, a click on an unselected unit is refused. A click on a
        // selected unit clears m_isNextMax so the deselect goes through and ShowExp recalculates.
        if (m_isNextMax)
        {
            // 不包含当前物品
            if (!m_SelectItemList.Contains(vClickItem))
            {
                return true;
            }
            else
            {
                m_isNextMax = false;
            }
        }
        return false;
    }

    /// <summary>
    /// The button's look and m_CanLevelUpBtnClick depend only on whether the selection is empty.
    /// </summary>
    private void ResetLevelUpBtn()
    {
        if (m_SelectItemList.Count == 0)
        {
            m_LevelUpBtn.transform.Find("Active").gameObject.SetActive(false);
            m_LevelUpBtn.transform.Find("Inactive").gameObject.SetActive(true);
            m_CanLevelUpBtnClick = false;
        }
        else
        {
            m_LevelUpBtn.transform.Find("Active").gameObject.SetActive(true);
            m_LevelUpBtn.transform.Find("Inactive").gameObject.SetActive(false);
            m_CanLevelUpBtnClick = true;
        }
    }

    /// <summary>
    /// Three guards each show a tip and untick the control: the count is used up, the quota is full
    /// and the unit is new, or the preview is already at max. With m_LevelUpCount at 27 the quota
    /// is 3, so a fourth new unit is refused while clicks on selected units pass.
    /// </summary>
    public void OnItemClick(WELTATROBenYuanItemUnit vUnit, BenYuanItemCtrl vCtrl, bool isSelect)
    {
        if (m_LevelUpCount >= BenYuanItemMaxLvUpTime)
        {
            MessageTipManager.ShowTips(25108);
            vCtrl.SetSelect(false);
            return;
        }
        if (m_SelectItemList.Count >= BenYuanItemMaxLvUpTime - m_LevelUpCount && !m_SelectItemList.Contains(vUnit))
        {
            MessageTipManager.ShowTips(25110);
            vCtrl.SetSelect(false);
            return;
        }
        if (this.CheckMaxClick(vUnit))
        {
            MessageTipManager.ShowTips(25109);
            vCtrl.SetSelect(false);
            return;
        }

        // Both the list and the frame dictionary are updated so a row scrolled out and back is
        // redrawn with the right frame.
        if (isSelect)
        {
            if (!m_SelectItemList.Contains(vUnit))
            {
                m_SelectItemList.Add(vUnit);
            }

            if (m_SelectFrameDic.ContainsKey(vUnit.Guid))
            {
                m_SelectFrameDic[vUnit.Guid] = true;
            }
            else
            {
                m_SelectFrameDic.Add(vUnit.Guid, true);
            }
        }
        else
        {
            m_SelectItemList.Remove(vUnit);

            if (m_SelectFrameDic.ContainsKey(vUnit.Guid))
            {
                m_SelectFrameDic[vUnit.Guid] = false;
            }
            else
            {
                m_SelectFrameDic.Add(vUnit.Guid, false);
            }
        }
        ResetLevelUpBtn();
        ShowExp();
    }

    // 背包数据变化
    private void OnRefreshBagList()
    {
        // The selection is dropped before the grid rebuild, so no frame or preview refers to the
        // previous bag.
        ClearSelectFrame();
        ClearSelectList();
        m_isNextMax = false;
        ShowExp();
        RefreshBagBySelectType();
    }

    // 强化成功通知
    private void OnLevelUpSuccess(WELTATROBenYuanItemUnit vLeveledUpItem)
    {
        // Clears the preview and redraws from the updated unit. It then plays one effect on
        // m_EffectParent and one at each effect point whose current-attribute label ShowContent
        // turned on.
        RefreshInit();
        ShowContent(vLeveledUpItem);
        EffectManager.Instance.CreateEffect("UIEffect/BG_ui_benyuan_01_fenjie", m_EffectParent, 0, "UIEffect/BG_ui_benyuan_01_fenjie");
        for (int i = 0; i < m_CurrAttrs.Length; i++)
        {
            if (m_CurrAttrs[i].gameObject.activeSelf)
            {
                EffectManager.Instance.CreateEffect("UIEffect/BG_ui_benyuan_shuxingtisheng_01", m_EffectPoints[i], 0, "UIEffect/BG_ui_benyuan_shuxingtisheng_01");
            }
        }
    }

    // 滑动
    private void OnRenderWrapContent(GameObject vObj, int nIndex)
    {
        // Fills one recycled row object whose first BAG_COLUMNS children are its slots. Indexes
        // past m_BagList and slots past a short row get ChangeItem(null). Each frame is read from
        // m_SelectFrameDic by guid, so the selection is shown correctly when rows are recycled.
        if (vObj == null)
            return;

        Transform objTransform = vObj.transform;

        if (nIndex < m_BagList.Count)
        {
            vObj.SetActive(true);

            var list = m_BagList[nIndex];

            if (list != null)
            {
                for (int i = 0; i < BAG_COLUMNS; i++)
                {
                    GameObject childObj = objTransform.GetChild(i).gameObject;
                    childObj.SetActive(true);

                    if (i < list.Count)
                    {
                        var vUnit = list[i];
                        if (vUnit != null)
                        {
                            childObj.name = vUnit.Id.ToString();
                            BenYuanItemCtrl userItem = CheckAndAddComp<BenYuanItemCtrl>(childObj);
                            userItem.ChangeItem(vUnit);
                            userItem.IsShowBtn(true);

                            if (m_SelectFrameDic.ContainsKey(vUnit.Guid))
                            {
                                userItem.SetSelect(m_SelectFrameDic[vUnit.Guid]);
                            }
                        }
                    }
                    else
                    {
                        CheckAndAddComp<BenYuanItemCtrl>(childObj).ChangeItem(null);
                    }
                }
            }
        }
        else
        {
            vObj.SetActive(true);
            for (int i = 0; i < BAG_COLUMNS; i++)
            {
                GameObject childObj = objTransform.GetChild(i).gameObject;
                childObj.SetActive(true);

                CheckAndAddComp<BenYuanItemCtrl>(childObj).ChangeItem(null);
            }
        }
    }
    #endregion

    #region click
    /// <summary>
    /// If any selected unit has a nonzero Component and a Quality above 2, this opens a confirm box
    /// whose OK continues in CheckExpandAfterInclude, and returns true to stop the click path. A
    /// unit without an item row makes it return false at once.
    /// </summary>
    private bool CheckIncludeStepUpItem()
    {
        for (int i = 0; i < m_SelectItemList.Count; i++)
        {
            var unit = m_SelectItemList[i];
            var data = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(unit.Id);
            if (data == null)
                return false;

            if (data.Component != 0 && data.Quality > 2)
            {
                MessageBoxLogic.CloseBox();
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(25103), StrDictionary.GetClientDictionaryString(1663015), CheckExpandAfterInclude, null, StrDictionary.GetClientDictionaryString(1663016), StrDictionary.GetClientDictionaryString(1663017));
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Asks for confirmation when the preview has experience left past the last level, passing
    /// m_ExpExpand into the text; OK goes on to ConfirmLevelUp.
    /// </summary>
    private bool CheckExpExpand()
    {
        if (m_ExpExpand > 0)
        {
            MessageBoxLogic.CloseBox();
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(25102, m_ExpExpand.ToString()), StrDictionary.GetClientDictionaryString(1663015), ConfirmLevelUp, null, StrDictionary.GetClientDictionaryString(1663016), StrDictionary.GetClientDictionaryString(1663017));
            return true;
        }
        return false;
    }

    /// <summary>
    /// This is the OK path of the first box. The leftover check still runs, so both boxes can
    /// appear one after the other.
    /// </summary>
    private void CheckExpandAfterInclude(object pram)
    {
        if (CheckExpExpand())
            return;
        else
        {
            ConfirmLevelUp(null);
        }
    }

    /// <summary>
    /// In double mode, the Tael amount must cover m_DoubleCostCount. Then the target guid, the
    /// selected guids in picking order and the double flag are sent. The selection is not cleared
    /// here; the bag-update and success handlers reset the panel when those events fire.
    /// </summary>
    private void ConfirmLevelUp(object pram)
    {
        // 铜钱不足
        if (m_isDouble && GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)MoneyMode.Tael) < m_DoubleCostCount)
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(3103));
            return;
        }

        List<long> list = new List<long>();
        for (int i = 0; i < m_SelectItemList.Count; i++)
        {
            list.Add(m_SelectItemList[i].Guid);
        }
        CG_BenYuanItemLevelUp levelUpBenYuan = new CG_BenYuanItemLevelUp();
        levelUpBenYuan.Guid = m_Unit.Guid;
        levelUpBenYuan.List.AddRange(list);
        levelUpBenYuan.IsDouble = m_isDouble;
        NetworkSystem.Instance.SendMessage(levelUpBenYuan);
    }

    // 使用双倍一次后重新计算选中物品
    private void DoubleCheckMax()
    {
        // Rebuilds a manual selection after the double toggle changed unit values. The list is
        // copied first because clearing empties it in place; units are then re-added in their
        // original order until the quota is used or CheckLevelMax returns true.
        if (m_SelectItemList.Count > 0)
        {
            int totalCount = BenYuanItemMaxLvUpTime - m_LevelUpCount;

            List<WELTATROBenYuanItemUnit> cameList = new List<WELTATROBenYuanItemUnit>();
            cameList.AddRange(m_SelectItemList);

            ClearSelectFrame();
            ClearSelectList();
            for (int i = 0; i < cameList.Count; i++)
            {
                if (i < totalCount)
                {
                    WELTATROBenYuanItemUnit unit = cameList[i];
                    if (unit != null)
                    {
                        m_SelectItemList.Add(unit);
                        m_SelectFrameDic.Add(unit.Guid, true);

                        if (this.CheckLevelMax())
                        {
                            break;
                        }
                    }
                }
            }

            ResetLevelUpBtn();
            ShowExp();
            RefreshBagBySelectType();
        }
    }

    // 点击强化按钮
    public void OnQiangHuaBtnClick()
    {
        // The checks run in a fixed order: the step-up units box, then the leftover box, then the
        // send. Each box resumes the rest of the chain from its OK callback.
        if (!m_CanLevelUpBtnClick)
            return;

        if (CheckIncludeStepUpItem())
            return;

        if (CheckExpExpand())
            return;

        ConfirmLevelUp(null);
    }

    // 点击双倍消耗按钮
    public void OnDoubleExpBtnClick()
    {
        // The toggle is ignored while the step-up button shows. It swaps the cost widgets and then
        // reapplies the selection, so experience values and the max cut-off use the new doubling.
        if (!m_StepUpBtn.activeSelf)
        {
            if (!m_DoubleCostCheck.activeSelf)
            {
                m_isDouble = true;
                m_DoubleCostCheck.SetActive(true);
                m_NormalCost.SetActive(false);
                m_DoubleCost.SetActive(true);
            }
            else
            {
                m_isDouble = false;
                m_DoubleCostCheck.SetActive(false);
                m_NormalCost.SetActive(true);
                m_DoubleCost.SetActive(false);
            }
            if (m_IsSelectAll)
            {
                SelectAll(m_IsSelectAll);
            }
            else
            {
                DoubleCheckMax();
            }
        }
    }

    // 点击前往升阶按钮
    public void OnGoToStepUpBtnClick()
    {
        // The init event is fired from the show callback, so it follows the opening of the step-up
        // UI and carries m_Unit.
        UIManager.CloseUI(EUIID.UI_BenYuanQiangHua);
        UIManager.ShowUI(EUIID.UI_BenYuanStepUp, (bool bSync, object[] vParam) =>
        {
            CEventManager.Instance.FireEvent<WELTATROBenYuanItemUnit>(EEventType.Event_BenYuanStepUpInit, m_Unit);
        });
    }

    // 点击全选按钮
    public void OnAllBtnClick()
    {
        // Blocked at max level and when the count is used up; otherwise it flips the select-all
        // state.
        if (!m_StepUpBtn.activeSelf)
        {
            if (m_LevelUpCount >= BenYuanItemMaxLvUpTime)
            {
                MessageTipManager.ShowTips(25108);
                return;
            }
            SelectAll(!m_IsSelectAll);
        }
    }

    // 点击类型按钮
    public void OnSelectBtnClick(GameObject go)
    {
        if (!m_StepUpBtn.activeSelf)
        {
            if (go == m_TypeButton)
            {
                m_TypePanel.SetActive(true);
                m_TypeButton.transform.Find("Arrow").localRotation = Quaternion.Euler(0, 0, 180);
            }
            else if (go == m_PartButton)
            {
                m_PartPanel.SetActive(true);
                m_PartButton.transform.Find("Arrow").localRotation = Quaternion.Euler(0, 0, 180);
            }
        }
    }

    // 点击类型选择列表
    private GameObject m_LastTypeBtn;
    /// <summary>
    /// Reacts only to an option other than the last one clicked. It parses the option's label as
    /// the type value, then clears the selection, rebuilds the grid, resets the preview, reapplies
    /// select-all to the new filter and renames the dropdown label. The panels close in every case.
    /// </summary>
    public void OnTypeBtnClick(GameObject go)
    {
        if (m_LastTypeBtn != go)
        {

            var index = -1;
            if (int.TryParse(go.GetComponent<UILabel>().text, out index))
            {
                m_SelectType = ESelectType.Type;
                // 0 is "all", the same as no filter.
                m_SelectIndex[0] = index > 0 ? index : -1;
                ClearSelectFrame();
                ClearSelectList();
                m_isNextMax = false;
                RefreshBagBySelectType();
                ShowExp();
                SelectAll(m_IsSelectAll);
                m_TypeButton.transform.Find("Label").GetComponent<UILabel>().text = BenYuanData.GetTypeName(index);
            }
            // Recorded even when parsing fails, so clicking the same option again does nothing.
            m_LastTypeBtn = go;
        }
        CloseAllSelectPanel();
    }

    // 点击部件选择列表
    private GameObject m_LastPartBtn;
    /// <summary>
    /// Follows the same flow as OnTypeBtnClick for slot [1], with the label text taken from
    /// GetComponentName1.
    /// </summary>
    public void OnPartBtnClick(GameObject go)
    {
        if (m_LastPartBtn != go)
        {
            var index = -1;
            if (int.TryParse(go.GetComponent<UILabel>().text, out index))
            {
                m_SelectType = ESelectType.Part;
                // 0 is "all", the same as no filter.
                m_SelectIndex[1] = index > 0 ? index : -1;
                ClearSelectFrame();
                ClearSelectList();
                m_isNextMax = false;
                RefreshBagBySelectType();
                ShowExp();
                SelectAll(m_IsSelectAll);
                m_PartButton.transform.Find("Label").GetComponent<UILabel>().text = BenYuanData.GetComponentName1(index);
            }
            m_LastPartBtn = go;
        }
        CloseAllSelectPanel();
    }

    /// <summary>
    /// Closes only the type list and resets its arrow; the filters and the selection stay as they
    /// are.
    /// </summary>
    public void OnTypeMaskClick()
    {
        m_SelectType = ESelectType.None;
        m_TypePanel.SetActive(false);
        m_TypeButton.transform.Find("Arrow").localRotation = Quaternion.Euler(0, 0, 0);
    }

    public void OnPartMaskClick()
    {
        m_SelectType = ESelectType.None;
        m_PartPanel.SetActive(false);
        m_PartButton.transform.Find("Arrow").localRotation = Quaternion.Euler(0, 0, 0);
    }

    // 点击关闭按钮
    public void OnCloseBtnClick()
    {
        UIManager.CloseUI(EUIID.UI_BenYuanQiangHua);
    }
    #endregion
}
