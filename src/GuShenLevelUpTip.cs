/*
 * Drives a panel that levels up the items equipped on one selected GuShen, chosen from a row of
 * numbered tabs. Awake binds the UI and picks a tab; OnGuShenTabClick stores the id, InitContent
 * rebuilds the item list through GetSortedList, and OnItemClick fills the detail panel with
 * ShowAttrPanel and snaps the exp bar with UpdateExpData. ConfirmLevelUp sends a request for
 * CurComponent, and the server reply arrives as an event in OnLevelUpSuccess. That handler redraws
 * the panel and sets ShowExpProgress, so each frame UpdateExpBarEffect animates the bar from the
 * m_Old* values toward the m_Now* targets. When the animation ends it calls UpdateExpData and, in
 * auto mode, sends the next request, which forms the auto level-up loop.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// 神器升级界面
public class GuShenLevelUpTip : ComponentBase
{
    #region Component
    private GameObject m_GuShenTabList;
    private UIGrid m_Grid;
    private UIScrollView m_ScrollView;
    private GameObject m_InfoPrefab;
    private GameObject m_NoEquipLabel;

    private GuShenItemCtrl m_ItemCtrl;
    private GameObject m_ItemEffect;
    private GameObject m_LevelEffect;
    private GameObject m_AttrPanel;
    private UISprite m_CostIcon;
    private UILabel m_CostLabel; // 钱
    private UILabel m_LevelCurrent;
    private UILabel m_LevelNext;
    private GameObject m_LevelArrow;
    /// <summary>
    /// Five parallel slot arrays share one slot index; InitInspector fills them from the children
    /// Attr0 to Attr4 of the level node.
    /// </summary>
    private GameObject[] m_AttrList;
    private GameObject[] m_AttrArrowList;
    private GameObject[] m_AttrEffectList;
    private UILabel[] m_AttrCurrentList;
    private UILabel[] m_AttrNextList;
    private UILabel[] m_AttrNameList;
    private UIProgressBar m_ExpProgressBar;
    private UISprite m_CurExpSprite;
    private GameObject m_ExpEffect;
    private GameObject m_ExpEffectPrefab;
    private Transform m_ProgressBarEffect;
    private UIGrid m_ItemStarLevel;
    private UILabel m_ExpValue;
    private GameObject m_RedPoint;

    private GameObject m_StrengthenBtn;
    private GameObject m_UnStrengthenBtn;
    private GameObject m_AutoLevelUpStartBtn;
    private GameObject m_AutoLevelUpStopBtn;
    private GameObject m_BtnEffectPoint;
    private UILabel m_InfoLabel;

    private UIButton m_LevelUpBtn;  // 升级按钮
    private UIButton m_AutoLevelUpBtn; // 自动升级按钮
    #endregion
    /// <summary>
    /// Read from the global player data pool on every access, so it always reflects the latest
    /// server data.
    /// </summary>
    private GuShenData GuShenData
    {
        get { return GameManager.gameManager.PlayerDataPool.GuShenData; }
    }
    /// <summary>
    /// Starts at -1 so the first tab chosen in OnInitGuShenList never matches the same-id early
    /// return in OnGuShenTabClick.
    /// </summary>
    private int m_CurGuShenId = -1; // 当前神器系Id
    /// <summary>
    /// While true, UpdateExpBarEffect sends another request each time a success animation finishes,
    /// and the manual button stays disabled.
    /// </summary>
    private bool bIsAuto = false;
    /// <summary>
    /// Index in m_UnitList of the highlighted row, or -1 for none; SetClickState is called on it
    /// before a different row is highlighted.
    /// </summary>
    private int m_LastIndex;
    /// <summary>
    /// CurIndex, CurComponent and CurItem hold the selection that ShowAttrPanel sets;
    /// ConfirmLevelUp sends CurComponent, and OnLevelUpSuccess compares replies against it.
    /// </summary>
    private int CurIndex;
    private int CurComponent;
    private Garrevex.WELTATROOldGodItemUnit CurItem;
    /// <summary>
    /// OldLevelList and NewLevelList are indexed by component minus one. GetSortedList loads both
    /// from the same data, UpdateEffect writes server levels into NewLevelList, and
    /// ShowLevelUpEffect plays effects only while the two lists differ.
    /// </summary>
    private List<int> OldLevelList;
    private List<int> NewLevelList;
    /// <summary>
    /// Row components in display order; each row object is named with its index so OnItemClick can
    /// turn a click back into an index.
    /// </summary>
    private List<GuShenLevelUpInfo> m_UnitList;
    /// <summary>
    /// Maps a component to the first row showing it, so a preset component from another screen can
    /// be selected directly.
    /// </summary>
    private Dictionary<int, GameObject> m_ComponentDic;
    /// <summary>
    /// Kept after sorting so OnLevelUpSuccess can look up which equipped item a reply's component
    /// belongs to.
    /// </summary>
    private List<Garrevex.WELTATROOldGodItemUnit> m_EquipList;
    private List<Garrevex.WELTATROOldGodItemUnit> m_SortItemUnitList;
    private List<Garrevex.WELTATROOldGodItemUnit> m_MaxLevelList;

    private string m_EffectName1;
    private string m_EffectName2;
    private string m_EffectName3;
    private string m_ExpBarEffectName;

    /// <summary>
    /// Animation state: the m_Old* values are what the bar currently shows and advance each frame,
    /// while m_NowExp, m_NowLevel and m_NeedExp are the targets.
    /// </summary>
    private int m_OldExp;
    private int m_NowExp;
    private int m_OldNeedExp;
    private int m_NeedExp;
    private int m_OldLevel;
    private int m_NowLevel;
    private float m_Speed;
    /// <summary>
    /// Gate for UpdateExpBarEffect; it is set only by OnLevelUpSuccess and cleared by UpdateExpData
    /// and OnGuShenTabClick.
    /// </summary>
    private bool ShowExpProgress = false;

    /// <summary>
    /// Must run before InitInspector, whose slot loop uses the lengths of these arrays.
    /// </summary>
    private void InitVariables()
    {
        // The size of five matches the children Attr0 to Attr4; HideAttrListGo and
        // ShowLevelUpEffect touch every slot, so all five are expected to exist.
        m_AttrEffectList = new GameObject[5];
        m_AttrArrowList = new GameObject[5];
        m_AttrList = new GameObject[5];
        m_AttrCurrentList = new UILabel[5];
        m_AttrNextList = new UILabel[5];
        m_AttrNameList = new UILabel[5];
        m_LastIndex = -1;
        CurIndex = -1;
        CurComponent = -1;
        OldLevelList = new List<int>();
        NewLevelList = new List<int>();
        m_UnitList = new List<GuShenLevelUpInfo>();
        m_ComponentDic = new Dictionary<int, GameObject>();
        m_EquipList = new List<Garrevex.WELTATROOldGodItemUnit>();
        m_SortItemUnitList = new List<Garrevex.WELTATROOldGodItemUnit>();
        m_MaxLevelList = new List<Garrevex.WELTATROOldGodItemUnit>();
        m_EffectName1 = "WS_UI_jinengshengji_anniu";
        m_EffectName2 = "WS_UI_shuxingtisheng_01_small_tip";
        m_EffectName3 = "BG_UI_JieYuan_Up_01";
        m_ExpBarEffectName = "WS_UI_jindutiao_01";
        // The -1 values mark the animation state as unset until UpdateExpData or ShowAttrPanel
        // loads real values.
        m_OldExp = -1;
        m_NowExp = -1;
        m_OldNeedExp = -1;
        m_NeedExp = -1;
        m_OldLevel = -1;
        m_NowLevel = -1;
        // Units per second. UpdateExpData and each level crossing replace it with three times the
        // required exp, so one full bar takes about a third of a second. For example, a
        // requirement of 100 gives a speed of 300.
        m_Speed = 1000f;
    }

    private GameObject m_ExpEffectObj;
    private UICommonTitle m_title;

    /// <summary>
    /// Binds references by fixed positions in the attribute holder's lists, so the order of entries
    /// in m_lstGameObj, m_lstLabel, m_lstSprite and m_lstUIButton must match these indices.
    /// </summary>
    private void InitInspector()
    {
        var _attr = this.GetAttrList();

        var _goList = _attr.m_lstGameObj;

        // 神器带装备列表
        m_Grid = _goList[0].GetComponent<UIGrid>();
        // 物品部分的Info
        m_ItemCtrl = this.CheckAndAddComp<GuShenItemCtrl>(_goList[1], true);
        m_ItemCtrl.SetDefaultButtonClick();
        // 装备品阶
        m_ItemStarLevel = _goList[2].GetComponent<UIGrid>();
        // 进度条
        m_ExpProgressBar = _goList[3].GetComponent<UIProgressBar>();
        // 空物品提示
        m_NoEquipLabel = _goList[4];
        // 升级部分主节点
        m_AttrPanel = _goList[5];
        // 升级部分
        Transform _levelTrans = _goList[6].transform;
        // These paths are resolved with Find and dereferenced directly, so a renamed child throws
        // at startup.
        m_LevelCurrent = _levelTrans.Find("Level/CurrentValue").GetComponent<UILabel>();
        m_LevelNext = _levelTrans.Find("Level/NextValue").GetComponent<UILabel>();
        m_LevelArrow = _levelTrans.Find("Level/ArrowSp").gameObject;
        m_LevelEffect = _levelTrans.Find("Level/Effect").gameObject;
        // 升级部分属性
        for (int i = 0; i < m_AttrList.Length; i++)
        {
            // A missing slot child leaves that slot's entries null.
            Transform _attrSlot = _levelTrans.Find("Attr" + i);
            if (_attrSlot != null)
            {
                m_AttrList[i] = _attrSlot.gameObject;
                m_AttrArrowList[i] = _attrSlot.Find("ArrowSp").gameObject;
                m_AttrEffectList[i] = _attrSlot.Find("Effect").gameObject;
                m_AttrNameList[i] = _attrSlot.Find("NameLabel").GetComponent<UILabel>();
                m_AttrCurrentList[i] = _attrSlot.Find("CurrentValue").GetComponent<UILabel>();
                m_AttrNextList[i] = _attrSlot.Find("NextValue").GetComponent<UILabel>();
            }
        }
        m_ScrollView = _goList[7].GetComponent<UIScrollView>();
        m_InfoPrefab = _goList[8];
        m_StrengthenBtn = _goList[9];
        m_UnStrengthenBtn = _goList[10];
        m_AutoLevelUpStartBtn = _goList[11];
        m_AutoLevelUpStopBtn = _goList[12];
        m_BtnEffectPoint = _goList[13];
        m_RedPoint = _goList[14];
        m_ItemEffect = _goList[15];
        m_ExpEffect = _goList[16];
        m_ExpEffectPrefab = _goList[17];
        m_ProgressBarEffect = _goList[18].transform;
        m_GuShenTabList = _goList[19];
        m_title = this.CheckAndAddComp<UICommonTitle>(_goList[20], true);
        m_title.Init(661, true, false,
            Garrevex.MONEYTYPE.MONEYTYPE_BindMoney,
            Garrevex.MONEYTYPE.MONEYTYPE_BindYuanBao,
            Garrevex.MONEYTYPE.MONEYTYPE_YUANBAO,
            Garrevex.MONEYTYPE.MONEYTYPE_INVALID);
        var _labelList = _attr.m_lstLabel;
        m_InfoLabel = _labelList[0];
        m_CostLabel = _labelList[1];
        m_ExpValue = _labelList[2];

        var _spriteList = _attr.m_lstSprite;
        m_CurExpSprite = _spriteList[0];
        m_CostIcon = _spriteList[1];

        var _buttonList = _attr.m_lstUIButton;

        m_LevelUpBtn = _buttonList[0];
        m_AutoLevelUpBtn = _buttonList[1];

        // Button 0 is a single level-up, button 1 starts auto mode, and button 2 stops it.
        _buttonList[0].onClick.Add(new EventDelegate(OnLevelUpBtnClick));
        _buttonList[1].onClick.Add(new EventDelegate(OnStartAutoLevelUpBtnClick));
        _buttonList[2].onClick.Add(new EventDelegate(OnStopAutoLevelUpBtnClick));
    }

    /// <summary>
    /// The order matters: the arrays are sized before binding, and binding must finish before
    /// OnInitGuShenList uses the prefab, labels and tabs. The frame timer is what makes Update run.
    /// </summary>
    public override void Awake()
    {
        InitVariables();
        InitInspector();
        OnInitGuShenList();
        CreateUpdateTimer(UpdateTimerType.FRAME);
        CEventManager.Instance.RegisterEvent<Garrevex.GC_OldGodItemLevelUp_Ret>(EEventType.Event_GuShenLevelUpSuccess, OnLevelUpSuccess);
    }
    /// <summary>
    /// Runs every frame, but does work only while ShowExpProgress is set.
    /// </summary>
    public override void Update()
    {
        UpdateExpBarEffect();
    }
    public override void OnDisable()
    {
        // Removes the level-up reply handler, so replies that arrive while the panel is disabled
        // are not processed here.
        CEventManager.Instance.UnRegisterEvent<Garrevex.GC_OldGodItemLevelUp_Ret>(EEventType.Event_GuShenLevelUpSuccess, OnLevelUpSuccess);
    }
    #region 初始化
    /// <summary>
    /// Creates the exp-bar glow under the progress bar, hooks the tab buttons, updates the tab red
    /// points and selects the initial tab.
    /// </summary>
    private void OnInitGuShenList()
    {
        m_ExpEffectObj = Instantiate(m_ExpEffectPrefab, m_ProgressBarEffect);

        m_InfoLabel.text = StrDictionary.GetClientDictionaryString(26618);
        // Each tab child's name is expected to be its numeric GuShen id, with an InactiveBtn child
        // that acts as the clickable button.
        for (int i = 0; i < m_GuShenTabList.transform.childCount; i++)
        {
            Transform _guShenItem = m_GuShenTabList.transform.GetChild(i);
            if (_guShenItem != null)
            {
                UIEventListener.Get(_guShenItem.Find("InactiveBtn").gameObject).onClick = OnGuShenTabClick;
            }
        }
        UpdateGuShenTabRedPoint();

        int selectIndex = 0;

        // A preset id from another screen wins and is reset to -1, so it applies only once.
        if (GuShenData.LevelUpSelectGuShenId > -1)
        {
            selectIndex = GuShenData.LevelUpSelectGuShenId;
            GuShenData.LevelUpSelectGuShenId = -1;
        }
        else
        {
            // Otherwise the first child sets the default when its name parses, and the first tab
            // with a red point replaces it. For tabs 1, 2 and 3 with a red point only on 2, tab 2
            // is chosen; with no red points, tab 1 is chosen.
            for (int i = 0; i < m_GuShenTabList.transform.childCount; i++)
            {
                Transform _guShenItem = m_GuShenTabList.transform.GetChild(i);

                int _instanceID = 0;
                if (int.TryParse(_guShenItem.name, out _instanceID))
                {
                    if (i == 0)
                    {
                        selectIndex = _instanceID;
                    }

                    if (GuShenData.CheckLevelUpRedPoint(_instanceID))
                    {
                        selectIndex = _instanceID;
                        break;
                    }
                }
            }
        }
        // If no tab has that name, nothing is selected and the content is never built.
        var t = m_GuShenTabList.transform.Find(selectIndex.ToString());

        if (t != null)
            OnGuShenTabClick(t.Find("InactiveBtn").gameObject);

    }

    /// <summary>
    /// Resets the panel to a neutral state: next level hidden, single and start-auto buttons shown.
    /// It then rebuilds the list, which selects a row and fills the details.
    /// </summary>
    private void InitContent()
    {
        m_LevelNext.gameObject.SetActive(false);
        m_LevelArrow.SetActive(false);
        HideAttrListGo();
        m_StrengthenBtn.SetActive(true);
        m_AutoLevelUpStartBtn.SetActive(true);
        m_UnStrengthenBtn.SetActive(false);
        m_AutoLevelUpStopBtn.SetActive(false);
        ShowStarLevel();
        InitEquipList();
        UpdateUnitRedPoint();
    }

    /// <summary>
    /// ShowAttrPanel calls this before InitAttrBefore, which re-enables only the slots that the
    /// current level row uses.
    /// </summary>
    private void HideAttrListGo()
    {
        for (int i = 0; i < m_AttrList.Length; i++)
        {
            m_AttrList[i].SetActive(false);
        }
        for (int i = 0; i < m_AttrArrowList.Length; i++)
        {
            m_AttrArrowList[i].SetActive(false);
        }
    }

    // 填充装备栏
    private void InitEquipList()
    {
        // The list object returned here is m_SortItemUnitList itself, and the next sort overwrites
        // it.
        List<Garrevex.WELTATROOldGodItemUnit> _equipList = GetSortedList();
        int _firstComponentId = 0;
        m_ComponentDic.Clear();
        m_UnitList.Clear();

        // With no items, the panel shows the empty hint, disables both buttons, zeroes the bar and
        // hides every pooled row, then returns without selecting anything.
        if (_equipList.Count == 0)   // 当前神器没有物品
        {
            m_NoEquipLabel.SetActive(true);
            m_AttrPanel.SetActive(false);
            m_LevelUpBtn.isEnabled = false;
            m_AutoLevelUpBtn.isEnabled = false;
            m_RedPoint.SetActive(false);
            m_ExpValue.text = "0/0";
            m_ItemCtrl.gameObject.SetActive(false);
            m_ExpProgressBar.Set(0, true);
            m_ExpEffectObj.SetActive(false);

            UITool.SetChildActiveFalse(0, m_Grid.transform);
            return;
        }

        m_ItemCtrl.gameObject.SetActive(true);
        m_NoEquipLabel.SetActive(false);
        m_AttrPanel.SetActive(true);
        m_LevelUpBtn.isEnabled = true;
        m_AutoLevelUpBtn.isEnabled = true;

        for (int i = 0; i < _equipList.Count; i++)
        {
            Garrevex.WELTATROOldGodItemUnit _unit = _equipList[i];

            // Row i is taken from under the grid; naming it with i is what lets OnItemClick parse
            // the index back.
            GameObject _guShenInfo = UITool.GetOrCreateGo(i, m_Grid.transform, m_InfoPrefab);
            _guShenInfo.name = i.ToString();
            _guShenInfo.SetActive(true);

            UIEventListener.Get(_guShenInfo).onClick = OnItemClick;

            GuShenLevelUpInfo guShenUnit = this.CheckAndAddComp<GuShenLevelUpInfo>(_guShenInfo, true);
            if (guShenUnit != null)
            {
                var _itemBase = Garrevex.DataInstance<Garrevex.Tab_OldGodItemBase>.Instance.GetDataById(_unit.Id);
                if (_itemBase != null)
                {
                    // Only the first row per component is stored, so a duplicate component is
                    // reachable only by clicking it.
                    if (!m_ComponentDic.ContainsKey(_itemBase.Component))
                    {
                        m_ComponentDic.Add(_itemBase.Component, _guShenInfo);
                    }
                    guShenUnit.InitData(_unit);
                    m_UnitList.Add(guShenUnit);
                    // _firstComponentId stays 0 when row 0 has no base config.
                    if (i == 0)
                    {
                        _firstComponentId = _itemBase.Component;
                    }
                }
            }
        }

        // Hides pooled rows beyond the current count left over from a GuShen with more items.
        UITool.SetChildActiveFalse(_equipList.Count, m_Grid.transform);
        m_Grid.Reposition();

        m_ScrollView.ResetPosition();

        //默认选中第一个，如果是从其他界面过来的，指定自己特定的组件的位置
        if (GuShenData.LevelUpSelectComponent != -1)
        {
            OnItemClick(m_ComponentDic[GuShenData.LevelUpSelectComponent]);
        }
        else
        {
            OnItemClick(m_ComponentDic[_firstComponentId]);
        }
    }

    // 装备栏排序
    private List<Garrevex.WELTATROOldGodItemUnit> GetSortedList()
    {
        // Rebuilds all three lists and reloads both level lists on every call.
        m_EquipList.Clear();
        m_SortItemUnitList.Clear();
        m_MaxLevelList.Clear();
        m_EquipList.AddRange(GuShenData.GetEquipListById(m_CurGuShenId));
        // Sorting by component first means both partitions below keep component order.
        m_EquipList.Sort(GuShenData.CompareToByComponent);

        OldLevelList.Clear();
        NewLevelList.Clear();
        OldLevelList.AddRange(GuShenData.GetStrengthenLevelListById(m_CurGuShenId));
        NewLevelList.AddRange(GuShenData.GetStrengthenLevelListById(m_CurGuShenId));

        for (int i = 0; i < m_EquipList.Count; i++)
        {
            Garrevex.WELTATROOldGodItemUnit _unit = m_EquipList[i];
            Garrevex.Tab_OldGodItemBase _itemBase = Garrevex.DataInstance<Garrevex.Tab_OldGodItemBase>.Instance.GetDataById(_unit.Id);
            // Items with no base config, a component that is not a GuShen component, or no current
            // level-up row are dropped from the display.
            if (_itemBase != null && GuShenData.IsEGuShenComponent(_itemBase.Component))
            {
                int _levelUpId = GuShenData.GetLevelUpIdByBaseConfig(_itemBase);

                // An item is upgradable when both its level-up row and the next row exist. For
                // example, id 105 with a row 106 is upgradable; with no row 106 it counts as max
                // level.
                if (Garrevex.DataInstance<Garrevex.Tab_OldGodItemLevelUp>.Instance.GetDataById(_levelUpId) != null)
                {
                    if (Garrevex.DataInstance<Garrevex.Tab_OldGodItemLevelUp>.Instance.GetDataById(_levelUpId + 1) != null)
                    {
                        m_SortItemUnitList.Add(_unit);
                    }
                    else
                    {
                        m_MaxLevelList.Add(_unit);
                    }
                }
            }
        }
        // Upgradable items come first and max-level items last.
        m_SortItemUnitList.AddRange(m_MaxLevelList);
        return m_SortItemUnitList;
    }

    /// <summary>
    /// Fills the detail panel for row index. It returns silently on a bad index or on missing data,
    /// and CurIndex may already be updated when an early return happens.
    /// </summary>
    private void ShowAttrPanel(int index)
    {
        if (index < 0 || index >= m_UnitList.Count)
        {
            return;
        }

        CurIndex = index;
        if (m_UnitList[CurIndex].CurUnit == null)
        {
            return;
        }

        CurItem = m_UnitList[CurIndex].CurUnit;
        if (CurItem == null)
        {
            return;
        }
        var _itemBase = Garrevex.DataInstance<Garrevex.Tab_OldGodItemBase>.Instance.GetDataById(CurItem.Id);
        if (_itemBase == null)
        {
            return;
        }

        CurComponent = _itemBase.Component;
        // The displayed level comes from the player data, while the table row comes from the
        // item's base config.
        int _level = GuShenData.GetStrengthenLevelByComponent(m_CurGuShenId, CurComponent);
        int _levelUpId = GuShenData.GetLevelUpIdByBaseConfig(_itemBase);
        var _levelUpData = Garrevex.DataInstance<Garrevex.Tab_OldGodItemLevelUp>.Instance.GetDataById(_levelUpId);
        if (_levelUpData == null)
        {
            return;
        }
        m_ItemCtrl.ChangeItem(CurItem);
        m_ItemCtrl.SetNewTitle(false);
        m_ItemCtrl.IsShowStarRoot(false);
        m_ItemCtrl.ShowQualityEffect(false);

        ShowStarLevel(CurItem.StarCount);
        m_UnitList[index].RefreshLevelLabel(_level, false);
        m_LevelCurrent.text = _level.ToString();
        HideAttrListGo();

        // 升级消耗
        UIManager.SetSprite(m_CostIcon, Utils.GetMoneyIcon((Garrevex.MONEYTYPE)_levelUpData.MoneyType));
        long _curHave = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(_levelUpData.MoneyType);
        int _lvUpNeed = _levelUpData.PerTimeMoneyCost;

        // 升级按钮红点逻辑
        bool _isEnoughCost;
        // Running short of money stops auto mode, and the owned amount is shown with a different
        // color tag.
        if (_curHave < _lvUpNeed)
        {
            // 消耗不足，停止自动升级
            OnStopAutoLevelUpBtnClick();
            m_CostLabel.text = $"[F93F4C]{_curHave}[-][4263DC]/{_lvUpNeed}[-]";
            _isEnoughCost = false;
        }
        else
        {
            m_CostLabel.text = $"[4263DC]{_curHave}[-][4263DC]/{_lvUpNeed}[-]";
            _isEnoughCost = true;
        }

        // 属性
        InitAttrBefore(_levelUpData);

        bool _attrNotMaxLevel;
        {
            // A missing next row means the item is at max level.
            var _levelUpDataNext = Garrevex.DataInstance<Garrevex.Tab_OldGodItemLevelUp>.Instance.GetDataById(_levelUpId + 1);
            if (_levelUpDataNext == null)
            {
                // At max level, auto mode stops, the next-value column and arrows are hidden, the
                // cost label shows only the requirement, and the row is redrawn with its max flag.
                _attrNotMaxLevel = false;  // 属性未满级
                OnStopAutoLevelUpBtnClick();
                for (int i = 0; i < m_AttrArrowList.Length; i++)
                {
                    m_AttrArrowList[i].SetActive(false);
                }
                for (int i = 0; i < m_AttrNextList.Length; i++)
                {
                    m_AttrNextList[i].gameObject.SetActive(false);
                }
                m_CostLabel.text = $"[4263DC]{_lvUpNeed}[-]";
                m_LevelNext.gameObject.SetActive(false);
                m_LevelArrow.gameObject.SetActive(false);

                m_UnitList[index].RefreshLevelLabel(_level, true);
            }
            else
            {
                _attrNotMaxLevel = true;// 属性未满级
                m_LevelNext.gameObject.SetActive(true);
                m_LevelNext.text = (_level + 1).ToString();
                m_LevelArrow.GetComponent<TweenPosition>().ResetToBeginning();
                m_LevelArrow.SetActive(true);
                InitAttrAfter(_levelUpDataNext);

                // 更新进度条
                m_NowExp = GuShenData.GetStrengthenExpByComponent(m_CurGuShenId, CurComponent);
                m_NeedExp = _levelUpData.MoneyCost;
                m_NowLevel = _level;
            }
            // The red point shows only when the item is affordable and not at max level.
            m_RedPoint.SetActive(_isEnoughCost && _attrNotMaxLevel);
        }

        // In auto mode the manual button stays disabled, while the auto button follows the same
        // two conditions as the red point.
        if (!bIsAuto)
        {
            m_LevelUpBtn.isEnabled = _isEnoughCost && _attrNotMaxLevel;
        }
        else
        {
            m_LevelUpBtn.isEnabled = false;
        }

        // When OnLevelUpSuccess runs this during auto mode, the stop calls above clear bIsAuto
        // before the animation ends, so the auto loop ends when money runs short or the item
        // reaches max level.
        m_AutoLevelUpBtn.isEnabled = _isEnoughCost && _attrNotMaxLevel;
    }


    /// <summary>
    /// Shows the first _star children of the grid and hides the rest. For example, 3 with five
    /// children activates children 0 to 2; the default of 0 hides all of them.
    /// </summary>
    private void ShowStarLevel(int _star = 0)
    {
        for (int _index = 0; _index < m_ItemStarLevel.transform.childCount; _index++)
        {
            m_ItemStarLevel.transform.GetChild(_index).gameObject.SetActive(_index < _star);
        }
        m_ItemStarLevel.Reposition();
    }

    /// <summary>
    /// Packs valid entries into consecutive slots and skips those with a negative id or value. For
    /// example, ids [-1, 10, 12] fill slots 0 and 1. The value list must be at least as long as the
    /// id list, and at most five entries may be valid.
    /// </summary>
    private void InitAttrBefore(Garrevex.Tab_OldGodItemLevelUp levelupData)
    {
        int _index = 0;
        for (int i = 0; i < levelupData.BaseAttrIdList.Count; i++)
        {
            int _attrId = levelupData.BaseAttrIdList[i];
            int _value = levelupData.BaseAttrValueList[i];
            if (_attrId > -1 && _value > -1)
            {
                m_AttrList[_index].SetActive(true);
                m_AttrNameList[_index].gameObject.SetActive(true);
                m_AttrNameList[_index].text = GuShenData.FormatStringAttrName(StrDictionary.GetClientDictionaryString(_attrId)) + ":";
                UIManager.SetLabel(m_AttrCurrentList[_index], UIManager.GetAttrValueTxt(_value, (Garrevex.EPropertyType)_attrId));
                _index++;
            }
        }
    }

    /// <summary>
    /// Uses the same packing, so next-value slot k lines up with current-value slot k only when
    /// both rows skip the same entries.
    /// </summary>
    private void InitAttrAfter(Garrevex.Tab_OldGodItemLevelUp levelUpNext)
    {
        int _index = 0;
        for (int i = 0; i < levelUpNext.BaseAttrIdList.Count; i++)
        {
            int _attrId = levelUpNext.BaseAttrIdList[i];
            int _value = levelUpNext.BaseAttrValueList[i];
            if (_attrId > -1 && _value > -1)
            {
                m_AttrArrowList[_index].GetComponent<TweenPosition>().ResetToBeginning();
                m_AttrArrowList[_index].SetActive(true);
                m_AttrNextList[_index].gameObject.SetActive(true);
                UIManager.SetLabel(m_AttrNextList[_index], UIManager.GetAttrValueTxt(_value, (Garrevex.EPropertyType)_attrId));
                _index++;
            }
        }
    }

    /// <summary>
    /// Advances the shown exp by at least 1 per frame. When a level was gained and the shown exp
    /// reaches the old requirement, it wraps to 0, raises the shown level, switches to the new
    /// requirement and plays the level effects. For example, 80/100 at level 3 moving to 20/150 at
    /// level 4 fills to 100, wraps, and then climbs to 20 at 450 per second.
    /// </summary>
    private void UpdateExpBarEffect()
    {
        if (!ShowExpProgress)
        {
            return;
        }
        // The sound is requested on every animated frame, not once per level-up.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22023, 1f);
        bool _levelUp = m_OldLevel < m_NowLevel;
        m_OldExp += Mathf.Max(1, Convert.ToInt32(m_Speed * Time.deltaTime));
        if (_levelUp && m_OldExp >= m_OldNeedExp)
        {
            m_OldExp = 0;
            m_OldLevel++;
            m_OldNeedExp = m_NeedExp;
            m_Speed = m_NeedExp * 3f;
            ShowLevelUpEffect();
            // With a gap of several levels, the bar keeps wrapping, and every later lap uses
            // m_NeedExp as its requirement.
            if (m_OldLevel >= m_NowLevel)
            {
                _levelUp = false;
            }
        }
        float _progress = (float)m_OldExp / (float)m_OldNeedExp;
        _progress = Mathf.Clamp01(_progress);
        m_ExpProgressBar.Set(_progress, true);
        // The label always shows m_NeedExp as the denominator, even during the lap that uses the
        // old requirement.
        UIManager.SetLabel(m_ExpValue, m_OldExp + "/" + m_NeedExp);

        m_ExpEffectObj.SetActive(_progress > float.Epsilon);

        // The animation finishes once no level crossing remains and the shown exp has reached the
        // target. UpdateExpData then snaps to the stored data and clears the gate, and auto mode
        // sends the next request.
        if (!_levelUp && m_OldExp >= m_NowExp)
        {
            UpdateExpData(CurIndex);
            if (bIsAuto)
                ConfirmLevelUp();
        }
    }

    /// <summary>
    /// Snaps the bar to the stored exp with no animation: it clears ShowExpProgress and sets the
    /// old and new values to the same data. It returns early without changing the bar on a bad
    /// index or missing data.
    /// </summary>
    private void UpdateExpData(int index)
    {
        if (index < 0 || index >= m_UnitList.Count)
        {
            return;
        }
        if (m_UnitList[index].CurUnit == null)
        {
            return;
        }
        var _itemBase = Garrevex.DataInstance<Garrevex.Tab_OldGodItemBase>.Instance.GetDataById(m_UnitList[index].CurUnit.Id);
        if (_itemBase == null)
        {
            return;
        }
        int _levelUpId = GuShenData.GetLevelUpIdByBaseConfig(_itemBase);
        var _levelUpData = Garrevex.DataInstance<Garrevex.Tab_OldGodItemLevelUp>.Instance.GetDataById(_levelUpId);
        if (_levelUpData == null)
        {
            return;
        }
        ShowExpProgress = false;
        // 满级
        if (Garrevex.DataInstance<Garrevex.Tab_OldGodItemLevelUp>.Instance.GetDataById(_levelUpId + 1) == null)
        {
            m_ExpProgressBar.Set(1, true);
            // 已满级
            m_ExpValue.text = StrDictionary.GetClientDictionaryString(1663014);
            m_ExpEffectObj.SetActive(true);
            return;
        }
        m_OldExp = GuShenData.GetStrengthenExpByComponent(m_CurGuShenId, _itemBase.Component);
        m_NowExp = GuShenData.GetStrengthenExpByComponent(m_CurGuShenId, _itemBase.Component);
        m_OldNeedExp = _levelUpData.MoneyCost;
        m_NeedExp = _levelUpData.MoneyCost;
        m_OldLevel = GuShenData.GetStrengthenLevelByComponent(m_CurGuShenId, _itemBase.Component);
        m_NowLevel = GuShenData.GetStrengthenLevelByComponent(m_CurGuShenId, _itemBase.Component);
        // A zero requirement leaves the bar and label as they were, which avoids dividing by zero.
        if (m_NeedExp != 0)
        {
            float _progress = (float)m_NowExp / (float)m_NeedExp;
            m_ExpProgressBar.value = _progress;
            m_ExpValue.text = m_NowExp + "/" + m_NeedExp;
            m_Speed = _levelUpData.MoneyCost * 3f;
            m_ExpEffectObj.SetActive(_progress > float.Epsilon);
        }
    }

    /// <summary>
    /// Called by UpdateExpBarEffect at each level crossing. The button effect plays only in manual
    /// mode.
    /// </summary>
    private void ShowLevelUpEffect()
    {
        if (!bIsAuto)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/" + m_EffectName1,
                                m_BtnEffectPoint, 0, m_EffectName1, 2000);
        }
        // The level lists are indexed by component minus one, so components of 0 or below skip the
        // remaining effects. OnGuShenTabClick sets CurComponent to 0.
        if (CurComponent <= 0) return;
        int _oldLevel = OldLevelList[CurComponent - 1];
        int _newLevel = NewLevelList[CurComponent - 1];
        // Effects play only when UpdateEffect has recorded a higher level. Copying it into
        // OldLevelList makes them play once per recorded level, even when the bar wraps several
        // times.
        if (_newLevel > _oldLevel)
        {
            OldLevelList[CurComponent - 1] = _newLevel;
            EffectManager.Instance.CreateEffect("WSUIeffect/" + m_ExpBarEffectName,
                                m_ExpEffect, 0, m_ExpBarEffectName, 1000);
            EffectManager.Instance.CreateEffect("WSUIeffect/" + m_EffectName2,
                                m_LevelEffect, 0, m_EffectName2, 1000);
            EffectManager.Instance.CreateEffect("WSUIeffect/" + m_EffectName3,
                            m_ItemEffect, 0, m_EffectName3, 1000);
            if (CurItem == null) return;
            if (Garrevex.DataInstance<Garrevex.Tab_OldGodItemBase>.Instance.GetDataById(CurItem.Id) != null)
            {
                // Only attribute slots that InitAttrBefore left active get the effect.
                for (int i = 0; i < m_AttrList.Length; i++)
                {
                    if (m_AttrList[i].activeSelf)
                    {
                        EffectManager.Instance.CreateEffect("WSUIeffect/" + m_EffectName2,
                                                    m_AttrEffectList[i], 0, m_EffectName2, 1000);
                    }
                }
            }
        }

    }

    /// <summary>
    /// Uses the same affordability and not-max-level test as ShowAttrPanel, applied to every row.
    /// </summary>
    private void UpdateUnitRedPoint()
    {
        for (int i = 0; i < m_UnitList.Count; i++)
        {
            GuShenLevelUpInfo _unit = m_UnitList[i];
            if (_unit != null)
            {
                Garrevex.WELTATROOldGodItemUnit item = _unit.CurUnit;
                if (item != null)
                {
                    Garrevex.Tab_OldGodItemBase _itemBase = Garrevex.DataInstance<Garrevex.Tab_OldGodItemBase>.Instance.GetDataById(item.Id);
                    if (_itemBase != null)
                    {
                        int _levelUpId = GuShenData.GetLevelUpIdByBaseConfig(_itemBase);
                        var _levelUpData = Garrevex.DataInstance<Garrevex.Tab_OldGodItemLevelUp>.Instance.GetDataById(_levelUpId);
                        if (_levelUpData != null)
                        {
                            bool _attrNotMaxLevel = Garrevex.DataInstance<Garrevex.Tab_OldGodItemLevelUp>.Instance.GetDataById(_levelUpId + 1) != null;

                            long _enoughNum = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(_levelUpData.MoneyType);
                            int _lvUpNeed = _levelUpData.PerTimeMoneyCost;
                            bool _enoughTepm = _enoughNum >= _lvUpNeed;
                            _unit.SetRedPoint(_attrNotMaxLevel && _enoughTepm);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Records the server's level for the selected component so ShowLevelUpEffect can detect the
    /// change; CurComponent must be at least 1 here.
    /// </summary>
    private void UpdateEffect(int EquipLevel)
    {
        NewLevelList[CurComponent - 1] = EquipLevel;
    }

    #region -- Tab标签事件 --
    /// <summary>
    /// Shows the active button on the tab whose numeric name matches m_CurGuShenId and the inactive
    /// one elsewhere. int.Parse needs every tab child to have a numeric name.
    /// </summary>
    private void UpdateGuShenTabState()
    {
        for (int i = 0; i < m_GuShenTabList.transform.childCount; i++)
        {
            Transform _guShenItem = m_GuShenTabList.transform.GetChild(i);
            if (_guShenItem != null)
            {
                _guShenItem.Find("ActivityBtn").gameObject.SetActive(int.Parse(_guShenItem.name) == m_CurGuShenId);
                _guShenItem.Find("InactiveBtn").gameObject.SetActive(!(int.Parse(_guShenItem.name) == m_CurGuShenId));
            }
        }
    }

    /// <summary>
    /// Each tab's red point is decided by its own GuShen id, not by the selected one.
    /// </summary>
    private void UpdateGuShenTabRedPoint()
    {
        for (int i = 0; i < m_GuShenTabList.transform.childCount; i++)
        {
            Transform _guShenItem = m_GuShenTabList.transform.GetChild(i);
            if (_guShenItem != null)
            {
                _guShenItem.Find("RedPoint").gameObject.SetActive(GuShenData.CheckLevelUpRedPoint(int.Parse(_guShenItem.name)));
            }
        }
    }
    #endregion -- End Of Tab标签 --

    #endregion -- End of 初始化 --

    #region 回调

    // 刷新动作，特效
    private void OnLevelUpSuccess(Garrevex.GC_OldGodItemLevelUp_Ret vMsg)
    {
        // Tab red points are refreshed for a reply about any GuShen; everything after the id check
        // applies only to the current one.
        if (vMsg == null)
            return;

        UpdateGuShenTabRedPoint();
        if (vMsg.GodId != m_CurGuShenId)
            return;

        for (int i = 0; i < m_EquipList.Count; i++)
        {
            Garrevex.WELTATROOldGodItemUnit equip = m_EquipList[i];
            if (equip != null)
            {
                Garrevex.Tab_OldGodItemBase _itemBase = Garrevex.DataInstance<Garrevex.Tab_OldGodItemBase>.Instance.GetDataById(equip.Id);
                // If the reply's component is not the selected one, the loop stops and the panel
                // is left unchanged.
                if (_itemBase != null && vMsg.Component == _itemBase.Component)
                {
                    if (_itemBase.Component != CurComponent)
                        break;
                    // The order matters: ShowAttrPanel sets the new targets and UpdateEffect
                    // records the level before the gate starts the animation that reads both.
                    ShowAttrPanel(CurIndex);
                    UpdateUnitRedPoint();
                    UpdateEffect(vMsg.Level);
                    ShowExpProgress = true;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// The tab's GuShen id is the parent object's name; clicking the current tab does nothing.
    /// </summary>
    private void OnGuShenTabClick(GameObject go)
    {
        int _insID = 0;
        if (int.TryParse(go.transform.parent.name, out _insID))
        {
            if (_insID == m_CurGuShenId)
            {
                return;
            }
            m_CurGuShenId = _insID;

            CurComponent = 0;

            // Stops any running bar animation so it cannot continue on the new GuShen's rows.
            ShowExpProgress = false;

            // The previous row's state is reset before InitContent clears m_UnitList, while the
            // index is still valid.
            if (m_LastIndex >= 0)
            {
                m_UnitList[m_LastIndex].SetClickState();
                m_LastIndex = -1;
            }

            InitContent();
            UpdateGuShenTabState();
        }
    }

    public void OnLevelUpBtnClick()
    {
        ConfirmLevelUp();
    }

    /// <summary>
    /// Every selection first leaves auto mode.
    /// </summary>
    public void OnItemClick(GameObject go)
    {
        OnStopAutoLevelUpBtnClick();
        int _index = -1;
        if (int.TryParse(go.name, out _index))
        {
            if (_index < 0 || _index >= m_UnitList.Count)
            {
                return;
            }

            if (m_LastIndex >= 0)
            {
                m_UnitList[m_LastIndex].SetClickState();
            }
            if (GuShenData.LevelUpSelectComponent != -1)
            {
                // The scroll offset grows with the row index, and this happens only when arriving
                // with a preset component.
                UIManager.SetScrollViewOffset(m_ScrollView, _index * 90, true);
                GuShenData.LevelUpSelectComponent = -1;
            }

            m_UnitList[_index].SetClickState();
            m_LastIndex = _index;

            ShowAttrPanel(_index);
            // A plain selection snaps the bar to the stored values instead of animating.
            UpdateExpData(_index);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        }
    }

    /// <summary>
    /// Sends the first request; further ones come from UpdateExpBarEffect after each success
    /// animation.
    /// </summary>
    public void OnStartAutoLevelUpBtnClick()
    {
        bIsAuto = true;
        m_LevelUpBtn.isEnabled = false;
        m_AutoLevelUpStartBtn.gameObject.SetActive(false);
        m_AutoLevelUpStopBtn.gameObject.SetActive(true);
        ConfirmLevelUp();
    }

    public void OnStopAutoLevelUpBtnClick()
    {
        bIsAuto = false;
        // Re-enables the manual button without checking cost; when called from ShowAttrPanel, the
        // lines that follow there set its final state.
        m_LevelUpBtn.isEnabled = true;
        m_AutoLevelUpStartBtn.gameObject.SetActive(true);
        m_AutoLevelUpStopBtn.gameObject.SetActive(false);
    }


    /// <summary>
    /// Sends the current GuShen id and component; nothing is sent before ShowAttrPanel has set
    /// CurItem.
    /// </summary>
    private void ConfirmLevelUp()
    {
        if (CurItem == null)
        {
            return;
        }

        Garrevex.CG_OldGodItemLevelUp_Ask vMsg = new Garrevex.CG_OldGodItemLevelUp_Ask();
        vMsg.GodId = m_CurGuShenId;
        vMsg.Component = CurComponent;
        Garrevex.NetworkSystem.Instance.SendMessage(vMsg);
    }

    #endregion

}
