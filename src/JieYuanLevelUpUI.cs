/*
 * Shows the level-up panel for equipped JieYuan items: a sorted list on the left and, for the
 * selected item, its attributes, cost, level and an animated experience bar on the right. Awake
 * binds the prefab's widgets, builds the list and selects an entry. A click sends
 * CG_JieYuanLevelUp_Ask. The server's reply arrives through Event_JieYuanLevelUpSuccess, which
 * refreshes the panel and starts a per-frame bar animation toward the new experience. In auto
 * mode, the end of each animation sends the next request. The loop stops when the player stops it,
 * when CanLevelUp fails, or when ShowAttrPanel finds too little currency or the maximum level.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Garrevex;

public class JieYuanLevelUpUI : ComponentBase
{
    #region 组件

    UIGrid m_Grid;
    JieYuanItemCtrl m_ItemCtrl;

    //等级进度条
    UIProgressBar m_ProgressBar;
    UIScrollView m_ScrollView;
    UISprite m_JieYuanCurExp;
    List<GameObject> m_AttrEffectPoints = new List<GameObject>();

    UIScrollView m_attrScrollView;
    UIGrid m_attrGrid;
    GameObject m_attrGo;

    //箭头
    List<GameObject> m_ArrowGo = new List<GameObject>();

    //升级平滑上升label
    List<UILabel> m_AttrAfter = new List<UILabel>();

    UILabel m_InfoLabel;
    //洗练消耗
    UILabel m_CostLabel;
    UILabel m_LevelBefore;
    UILabel m_LevelAfter;

    GameObject m_NoEquipLabel;
    GameObject m_AttrPanel;

    GameObject m_RedPoint;
    GameObject m_ListUnit;
    GameObject m_LevelArrow;

    UIButton m_LevelUpBtn;
    UIButton m_AutoLevelUpBtn;
    GameObject m_ActiveLevelUpBtn;
    GameObject m_UnActiveLevelUpBtn;

    GameObject m_AutoLevelUpStartBtn;
    GameObject m_AutoLevelUpStopBtn;

    GameObject m_BtnEffectPoint;
    GameObject m_LevelUpSuccessEffectPoint;
    GameObject m_LevelEffectPoint;
    GameObject m_ItemIconEffectPoint;

    GameObject m_ExpBarEffectPoint;

    GameObject m_JieYuanExpPrefab;
    Transform m_JieYuanExpEffectRoot;
    UILabel m_Exp;
    #endregion

    #region 属性
    /// <summary>
    /// Index into m_UnitList of the highlighted row; -1 means nothing has been clicked yet.
    /// </summary>
    int m_LastIndex = -1;
    /// <summary>
    /// Index into m_UnitList of the row whose attributes are shown; UpdateExpBarEffect uses it when
    /// the animation ends.
    /// </summary>
    int CurId = -1;
    /// <summary>
    /// 1-based component of the shown item; OnLevelUpSuccess ignores replies for any other
    /// component.
    /// </summary>
    int CurComponent = -1;
    /// <summary>
    /// Per-component levels, indexed by component - 1. OldLevelList holds the level the effects
    /// have already celebrated, and NewLevelList the level last reported by the server.
    /// </summary>
    List<int> OldLevelList = new List<int>();
    List<int> NewLevelList = new List<int>();
    /// <summary>
    /// True while auto level-up runs; it keeps the manual button disabled and chains requests after
    /// each animation.
    /// </summary>
    bool bIsAuto = false;
    WELTATROJieYuanItemUnit CurItem = null;
    List<JieYuanLevelUpUnit> m_UnitList = new List<JieYuanLevelUpUnit>();
    /// <summary>
    /// Maps a component to the first list row created for it, so a component can be selected by
    /// jump.
    /// </summary>
    Dictionary<int, GameObject> m_ComponentDic = new Dictionary<int, GameObject>();

    string m_EffectName1 = "WS_UI_jinengshengji_anniu";
    string m_EffectName2 = "WS_UI_shuxingtisheng_01_tip";
    string m_EffectName3 = "WS_UI_jieyuan_07_DJTS";
    string m_ExpBarEffectName = "WS_UI_jindutiao_01";

    int m_OldExp = -1;
    int m_NowExp = -1;
    int m_OldNeedExp = -1;
    int m_NeedExp = -1;
    int m_OldLevel = -1;
    int m_NowLevel = -1;
    bool ShowExpProgress = false;
    bool ShowSuccessEffect = false;
    float m_Speed = 1000;

    GameObject m_JieYuanExpEffect;

    #endregion
    #region Init


    /// <summary>
    /// 获取戒源数据Model層
    /// </summary>
    private JieYuanData JieYuanData
    {
        // Read through GameManager on every access, so it always reflects the current player data
        // pool.
        get { return GameManager.gameManager.PlayerDataPool.JieYuanData; }
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    private void InitInspector()
    {
        // The indexes below depend on the order of entries in the prefab's attribute lists;
        // reordering them there silently binds the wrong widgets. Buttons 0 to 3 are level up,
        // start auto, stop auto and close.
        var attrList = GetAttrList();
        var goList = attrList.m_lstGameObj;
        var labelList = attrList.m_lstLabel;
        var spriteList = attrList.m_lstSprite;
        var btnList = attrList.m_lstUIButton;
        m_LevelUpBtn = btnList[0];
        m_AutoLevelUpBtn = btnList[1];
        btnList[0].onClick.Add(new EventDelegate(OnLevelUpBtnClick));
        btnList[1].onClick.Add(new EventDelegate(OnStartAutoLevelUpBtnClick));
        btnList[2].onClick.Add(new EventDelegate(OnStopAutoLevelUpBtnClick));
        btnList[3].onClick.Add(new EventDelegate(OnCloseBtnClick));
        m_InfoLabel = labelList[0];
        m_CostLabel = labelList[1];
        m_LevelBefore = labelList[2];
        m_LevelAfter = labelList[3];
        m_Exp = labelList[4];


        m_Grid = goList[0].GetComponent<UIGrid>();
        m_ItemCtrl = CheckAndAddComp<JieYuanItemCtrl>(goList[1]);
        m_ProgressBar = goList[2].GetComponent<UIProgressBar>();
        m_ScrollView = goList[3].GetComponent<UIScrollView>();
        m_NoEquipLabel = goList[4];
        m_AttrPanel = goList[5];
        m_RedPoint = goList[6];
        m_ListUnit = goList[7];
        m_LevelArrow = goList[8];
        m_ActiveLevelUpBtn = goList[9];
        m_UnActiveLevelUpBtn = goList[10];
        m_AutoLevelUpStartBtn = goList[11];
        m_AutoLevelUpStopBtn = goList[12];
        m_BtnEffectPoint = goList[13];
        m_LevelUpSuccessEffectPoint = goList[14];
        m_LevelEffectPoint = goList[15];
        m_attrScrollView = goList[16].GetComponent<UIScrollView>();
        m_attrGrid = goList[17].GetComponent<UIGrid>();
        m_attrGo = goList[18];

        m_ItemIconEffectPoint = goList[25];
        m_ExpBarEffectPoint = goList[26];
        m_JieYuanExpPrefab = goList[27];
        m_JieYuanExpEffectRoot = goList[28].transform;

        m_JieYuanCurExp = spriteList[0];
    }

    /// <summary>
    /// The order matters: Init uses widgets bound by InitInspector and creates m_JieYuanExpEffect,
    /// which InitEquipList uses even when the list is empty.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        Init();
        OnEnable();
        Start();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    void Start()
    {
        InitContent();
    }

    public override void OnEnable()
    {
        // Paired with the unregistration in OnDisable, which OnDestroy also calls.
        CEventManager.Instance.RegisterEvent<GC_JieYuanLevelUp_Ret>(EEventType.Event_JieYuanLevelUpSuccess, OnLevelUpSuccess);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<GC_JieYuanLevelUp_Ret>(EEventType.Event_JieYuanLevelUpSuccess, OnLevelUpSuccess);
    }

    public override void Update()
    {
        // Runs every frame, but does nothing unless a server reply has set ShowExpProgress.
        UpdateExpBarEffect();
    }

    public override void OnDestroy()
    {
        OnDisable();

        m_Grid               = null;
        m_ItemCtrl           = null;
        m_ProgressBar        = null;
        m_ScrollView         = null;
        m_NoEquipLabel       = null;
        m_AttrPanel          = null;
        m_RedPoint           = null;
        m_ListUnit           = null;
        m_LevelArrow         = null;
        m_ActiveLevelUpBtn   = null;
        m_UnActiveLevelUpBtn = null;
        m_AutoLevelUpStartBtn= null;
        m_AutoLevelUpStopBtn = null;
        m_BtnEffectPoint     = null;
        m_LevelUpSuccessEffectPoint = null;
        m_LevelEffectPoint     = null;
        m_ItemIconEffectPoint  = null;
        m_ExpBarEffectPoint    = null;

        m_JieYuanExpPrefab     = null;
        m_JieYuanExpEffectRoot = null;
        m_InfoLabel    = null;
        m_CostLabel    = null;
        m_LevelBefore  = null;
        m_LevelAfter   = null;
        m_Exp          = null;
        m_LevelUpBtn   = null;
        m_AutoLevelUpBtn = null;
        m_JieYuanCurExp  = null;
        OldLevelList = null;
        NewLevelList = null;
        m_UnitList = null;
        m_ComponentDic = null;
        m_JieYuanExpEffect = null;
    }

    /// <summary>
    /// 初始化inspector变量
    /// </summary>
    void Init()
    {
        m_LevelAfter.gameObject.SetActive(false);
        m_LevelArrow.SetActive(false);

        m_ActiveLevelUpBtn.SetActive(true);
        m_AutoLevelUpStartBtn.SetActive(true);
        m_UnActiveLevelUpBtn.SetActive(false);
        m_AutoLevelUpStopBtn.SetActive(false);

        // Both lists start from the same levels, so no upgrade effect plays until a reply raises
        // NewLevelList.
        OldLevelList.AddRange(JieYuanData.StrengthenLevel);
        NewLevelList.AddRange(JieYuanData.StrengthenLevel);
        m_InfoLabel.text = StrDictionary.GetClientDictionaryString(25503);


        // A single effect instance is reused; its x position tracks the filled end of the bar.
        m_JieYuanExpEffect = GameObject.Instantiate<GameObject>(m_JieYuanExpPrefab, m_JieYuanExpEffectRoot);
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    void InitContent()
    {
        InitEquipList();
        UpdateRedPoint();
    }
    /// <summary>
    /// 初始化装备
    /// </summary>
    void InitEquipList()
    {
        // An empty list hides the attribute panel, disables both buttons and zeroes the bar, then
        // returns before any selection is made.
        List<WELTATROJieYuanItemUnit> ListData = GetSortedList();
        int defaultComponent = 0;

        //显示
        if (ListData.Count == 0)
        {
            m_NoEquipLabel.SetActive(true);
            m_AttrPanel.SetActive(false);
            m_LevelUpBtn.isEnabled = false;
            m_AutoLevelUpBtn.isEnabled = false;
            m_RedPoint.SetActive(false);
            m_Exp.text = "0/0";

            m_ItemCtrl.gameObject.SetActive(false);
            m_ProgressBar.Set(0f);
            m_JieYuanExpEffect.SetActive(false);
            return;
        }

        m_ItemCtrl.gameObject.SetActive(true);
        m_NoEquipLabel.SetActive(false);
        m_LevelUpBtn.isEnabled = true;
        m_AutoLevelUpBtn.isEnabled = true;
        for (int i = 0; i < ListData.Count; i++)
        {
            WELTATROJieYuanItemUnit data = ListData[i];
            // Each row is named by its list index; OnItemClick parses that name back to find the
            // row in m_UnitList, so the two only line up while every row passes the checks below.
            GameObject go = NGUITools.AddChild(m_Grid.gameObject, m_ListUnit, false); //创建列表
            go.name = i.ToString();
            JieYuanLevelUpUnit levelUpUnit = CheckAndAddComp<JieYuanLevelUpUnit>(go); //娶得列表脚本

            if (levelUpUnit != null)
            {
                //总表获得每个卷轴数据，构造出物品数据
                Tab_JieYuanBase jieYuanBaseData = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(data.Id);
                if (jieYuanBaseData != null)
                {
                    // Only the first row per component is kept, which is the row a jump to that
                    // component selects.
                    if (!m_ComponentDic.ContainsKey(jieYuanBaseData.Component))
                    {
                        m_ComponentDic.Add(jieYuanBaseData.Component, go);
                    }
                    levelUpUnit.SetJieYuanLevelUpUnit(data);
                    m_UnitList.Add(levelUpUnit);
                    UIEventListener.Get(go).onClick = OnItemClick;

                    if (i == 0)
                    {
                        defaultComponent = jieYuanBaseData.Component;
                    }
                }
            }
        }

        // Reposition before ResetPosition so the scroll view measures the laid-out grid.
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();

        //跳转
        if (JieYuanData.LevelUpSelectComponent != -1)
        {
            // A pending jump from elsewhere selects that component's row; otherwise the first row,
            // whose component was recorded as defaultComponent, is selected.
            OnItemClick(m_ComponentDic[JieYuanData.LevelUpSelectComponent]);
        }
        else
        {
            OnItemClick(m_ComponentDic[defaultComponent]);
        }
    }

    /// <summary>
    /// 获取可升级的卷轴数据列表，不满足玩家属性条件不显示
    /// </summary>
    private List<WELTATROJieYuanItemUnit> GetSortedList()
    {
        // Copies EquipList before sorting, so the shared data is not reordered.
        List<WELTATROJieYuanItemUnit> initList = new List<WELTATROJieYuanItemUnit>();
        initList.AddRange(JieYuanData.EquipList);
        // Builds the result in two passes over the component-sorted copy. The first pass takes
        // items that can level up now, and the second takes the rest, each group keeping component
        // order. Either pass needs a Tab_JieYuanLevelUp row keyed by component * 1000 + current
        // level; for example, component 3 at level 5 needs key 3005. Items without that row,
        // without base data, or with a component outside StrengthenLevel are left out.
        initList.Sort(JieYuanData.CompareByComponent);
        List<WELTATROJieYuanItemUnit> sortedList = new List<WELTATROJieYuanItemUnit>();

        for (int i = 0; i < initList.Count; i++)
        {
            WELTATROJieYuanItemUnit itemData = initList[i];
            Tab_JieYuanBase jieYuanBaseData = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(itemData.Id);
            if (jieYuanBaseData != null)
            {
                //显示未达满级的卷轴
                int index = jieYuanBaseData.Component - 1;
                if (index >= 0 && index < JieYuanData.StrengthenLevel.Count)
                {
                    int nextLevel = JieYuanData.StrengthenLevel[index]; //如果0级按1级处理，这里处理到倒数第二级
                    if (DataInstance<Tab_JieYuanLevelUp>.Instance.GetDataById(jieYuanBaseData.Component * 1000 + nextLevel) != null &&
                        JieYuanData.CanJieYuanLevelUpNext(itemData.Id))
                    {
                        sortedList.Add(itemData);
                    }
                }
            }
        }
        for (int i = 0; i < initList.Count; i++)
        {
            WELTATROJieYuanItemUnit itemData = initList[i];
            Tab_JieYuanBase jieYuanBaseData = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(itemData.Id);
            if (jieYuanBaseData != null)
            {
                //显示未达满级的卷轴
                int index = jieYuanBaseData.Component - 1;
                if (index >= 0 && index < JieYuanData.StrengthenLevel.Count)
                {
                    int nextLevel = JieYuanData.StrengthenLevel[index]; //如果0级按1级处理，这里处理到倒数第二级
                    if (DataInstance<Tab_JieYuanLevelUp>.Instance.GetDataById(jieYuanBaseData.Component * 1000 + nextLevel) != null &&
                        !JieYuanData.CanJieYuanLevelUpNext(itemData.Id))
                    {
                        sortedList.Add(itemData);
                    }
                }
            }
        }
        return sortedList;
    }

    /// <summary>
    /// 显示属性面板
    /// </summary>
    void ShowAttrPanel(int nId)
    {
        // An out-of-range index leaves the panel showing whatever it showed before.
        if (nId < 0 || nId >= m_UnitList.Count)//之前，如果卷轴全部洗练到满级，右边属性面板会停留在最后一个运气好。
            return;
        CurId = nId;
        if (m_UnitList[nId].CurUnit == null)
            return;
        CurItem = m_UnitList[nId].CurUnit;
        Tab_JieYuanBase itemData = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(m_UnitList[nId].CurUnit.Id);
        if (itemData == null)
            return;
        CurComponent = itemData.Component;
        //1戒源是属性加成表格里配置的部位 从1开始 2020/7/21

        int index = itemData.Component - 1;
        if (index < 0 || index >= JieYuanData.StrengthenLevel.Count)
            return;
        int strengthenLevel = JieYuanData.StrengthenLevel[index];
        // The current level's row gives the attribute values, the cost per attempt (ExpByTime) and
        // the experience needed (ExpNeed).
        Tab_JieYuanLevelUp nowJieYuanLevelUpData = DataInstance<Tab_JieYuanLevelUp>.Instance.GetDataById(itemData.Component * 1000 + strengthenLevel);
        if (nowJieYuanLevelUpData == null)
            return;
        m_ItemCtrl.ChangeItem(CurItem, false, false);
        m_ItemCtrl.bIsGetPath = true;
        m_ItemCtrl.SetNoneBtnOnClick();

        m_UnitList[nId].RefreshLevelLabel(strengthenLevel, false);
        m_LevelBefore.text = strengthenLevel.ToString();

        //消耗信息
        int index2 = GameManager.gameManager.PlayerDataPool.Money.GetMoney_JieYuanPoint();
        int costMoney = nowJieYuanLevelUpData.ExpByTime;
        bool bIsEnough;
        // Too little currency stops auto mode and marks the owned amount with a different color
        // tag than the cost.
        if (index2 < costMoney)//空间戒源不足置灰按钮
        {
            OnStopAutoLevelUpBtnClick();
            m_CostLabel.text = string.Format("[ff5d6bff]{0}[-][5fffb9ff]/{1}[-]", GameManager.gameManager.PlayerDataPool.JieYuanData.SetMoneyCount(), costMoney);
            bIsEnough = false;
        }
        else
        {
            m_CostLabel.text = string.Format("[5fffb9ff]{0}[-][5fffb9ff]/{1}[-]", GameManager.gameManager.PlayerDataPool.JieYuanData.SetMoneyCount(), costMoney);
            bIsEnough = true;
        }

        // These three lists are rebuilt for the shown item and are read later by the level-up
        // effects and the next-level comparison.
        m_ArrowGo.Clear();
        m_AttrAfter.Clear();
        m_AttrEffectPoints.Clear();
        int row = 0;
        // Records the table slot i behind each LevelAfter label, so next-level values line up even
        // when entries are skipped. For example, AttrIdList [5, -1, 7] makes two rows, and
        // attrSlots becomes [0, 2].
        List<int> attrSlots = new List<int>();
        for (int i = 0; i < nowJieYuanLevelUpData.AttrIdList.Count; i++)
        {
            int nodeId = nowJieYuanLevelUpData.AttrIdList[i];
            int node = nowJieYuanLevelUpData.AttrValueList[i];
            // Negative ids or values mark unused slots and get no row.
            if (nodeId >= 0 && node >= 0)
            {
                GameObject go = null;
                // Existing grid children are reused by position and new ones are created only when
                // needed; leftover children are hidden after the loop.
                if (row < m_attrGrid.transform.childCount)
                {
                    go = m_attrGrid.transform.GetChild(row).gameObject;
                    go.SetActive(true);
                }
                else
                {
                    go = NGUITools.AddChild(m_attrGrid.gameObject, m_attrGo, false);
                }
                row++;

                Transform tran;

                //属性属性名字
                tran = go.transform.Find("LevelLabel");
                if (tran != null)
                {
                    tran.GetComponent<UILabel>().text = FormatString(StrDictionary.GetClientDictionaryString(nodeId)) + ":";
                }
                //当前属性数值
                tran = go.transform.Find("LevelCurrent");
                if (tran != null)
                {
                    tran.GetComponent<UILabel>().text = node.ToString();
                }
                //次属性增加框
                tran = go.transform.Find("ArrowSprite");
                if (tran != null)
                {
                    m_ArrowGo.Add(tran.gameObject);
                }
                //升级后属性数值
                tran = go.transform.Find("LevelAfter");
                if (tran != null)
                {
                    m_AttrAfter.Add(tran.gameObject.GetComponent<UILabel>());
                    attrSlots.Add(i);
                }
                //属性加成飘字
                tran = go.transform.Find("EffectPoint");
                if (tran != null)
                {
                    m_AttrEffectPoints.Add(tran.gameObject);
                }
            }
        }
        for (int i = row; i < m_attrGrid.transform.childCount; i++)
        {
            m_attrGrid.transform.GetChild(i).gameObject.SetActive(false);
        }
        bool _CanJieYuanLevelUp;
        //满级时屏蔽下一级
        if (!JieYuanData.CanJieYuanLevelUpNext(m_UnitList[nId].CurUnit.Id))
        {
            _CanJieYuanLevelUp = false;
            OnStopAutoLevelUpBtnClick();
            for (int i = 0; i < m_ArrowGo.Count; i++)
            {
                m_ArrowGo[i].SetActive(false);
            }
            for (int i = 0; i < m_AttrAfter.Count; i++)
            {
                m_AttrAfter[i].gameObject.SetActive(false);
            }
            m_CostLabel.text = string.Format("[5fffb9ff]{0}[-]", costMoney);
            m_LevelAfter.gameObject.SetActive(false);
            m_LevelArrow.gameObject.SetActive(false);
            m_UnitList[nId].RefreshLevelLabel(strengthenLevel, true);
        }
        else
        {
            _CanJieYuanLevelUp = true;
            m_LevelAfter.gameObject.SetActive(true);
            m_LevelArrow.SetActive(true);
            m_LevelAfter.text = (strengthenLevel + 1).ToString();

            // The next level's row is keyed as component * 1000 + strengthenLevel + 1. m_ArrowGo
            // and m_AttrAfter are indexed in parallel here.
            Tab_JieYuanLevelUp addOnData = DataInstance<Tab_JieYuanLevelUp>.Instance.GetDataById(itemData.Component * 1000 + strengthenLevel + 1);
            for (int i = 0; i < m_AttrAfter.Count; i++)
            {
                int addNode = addOnData.AttrValueList[attrSlots[i]];
                // An arrow and new value show only for attributes that change at the next level.
                if (nowJieYuanLevelUpData.AttrValueList[attrSlots[i]] == addNode)
                {
                    m_ArrowGo[i].SetActive(false);
                    m_AttrAfter[i].gameObject.SetActive(false);
                }
                else
                {
                    m_ArrowGo[i].SetActive(true);
                    m_AttrAfter[i].gameObject.SetActive(true);
                    m_AttrAfter[i].text = addNode.ToString();
                }
            }
            // Sets the animation targets from the freshly updated data. The m_Old* values are left
            // alone, so after a server reply the bar animates from its old state.
            m_NowExp = JieYuanData.StrengthenExp[index];
            m_NeedExp = nowJieYuanLevelUpData.ExpNeed;
            m_NowLevel = strengthenLevel;
        }

        // Both buttons and the red point need affordable cost and a next level; in auto mode the
        // manual button stays disabled regardless.
        m_RedPoint.SetActive(bIsEnough && _CanJieYuanLevelUp);
        if (!bIsAuto)
            m_LevelUpBtn.isEnabled = bIsEnough && _CanJieYuanLevelUp;
        else
            m_LevelUpBtn.isEnabled = false;
        m_AutoLevelUpBtn.isEnabled = bIsEnough && _CanJieYuanLevelUp;

        TweenPosition tween = m_LevelArrow.GetComponent<TweenPosition>();
        if (tween != null)
        {
            // Disabling, zeroing the factor and re-enabling restarts each arrow tween from its
            // start on every refresh.
            tween.enabled = false;
            tween.tweenFactor = 0f;
            tween.enabled = true;
        }
        for (int i = 0; i < m_ArrowGo.Count; i++)
        {
            TweenPosition tween2 = m_ArrowGo[i].GetComponent<TweenPosition>();
            if (tween2 != null)
            {
                tween2.enabled = false;
                tween2.tweenFactor = 0f;
                tween2.enabled = true;
            }
        }

    }

    /// <summary>
    /// 经验进度条升级效果，注意这只是经验数量升级的效果，不是卷轴等级
    /// </summary>
    void UpdateExpBarEffect()
    {
        if (!ShowExpProgress)
            return;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22023);
        // True while the shown level is still behind the target level, so the bar must fill and
        // wrap at least once.
        bool add_flag = m_OldLevel < m_NowLevel;
        //慢慢增加
        m_OldExp += Mathf.Max(1, Convert.ToInt32(m_Speed * Time.deltaTime));
        //旧的经验大于或者等于，新的升级，旧的清零，旧的在自动设置为新的
        if (add_flag && m_OldExp >= m_OldNeedExp)
        {
            // Wrapping resets the bar, advances the shown level and switches to the new
            // requirement. With m_Speed = ExpNeed * 3, a full bar fills in about a third of a
            // second.
            m_OldExp = 0;
            m_OldLevel++;
            m_OldNeedExp = m_NeedExp;
            m_Speed = m_NeedExp * 3f;
            ShowLevelUpEffect();
            //不间断升级
            if (m_OldLevel >= m_NowLevel)
                add_flag = false;
        }
        //旧的经验除以旧需求
        float expRatio = (float)m_OldExp / (float)m_OldNeedExp;
        // Clamped, because the shown value can overshoot the requirement by up to one frame's
        // step.
        expRatio = Mathf.Clamp01(expRatio);
        m_ProgressBar.Set(expRatio);

        StringBuilder strBuilder = MyStrBuilder.Get();
        strBuilder.Append(m_OldExp);
        strBuilder.Append("/");
        strBuilder.Append(m_NeedExp);
        string expText = strBuilder.ToString();
        MyStrBuilder.Recycle(strBuilder);
        UIManager.SetLabel(m_Exp, expText);
        // The effect sits at minWidth + (width - minWidth) * ratio. For example, minWidth 10,
        // width 210 and ratio 0.5 give x = 110.
        m_JieYuanExpEffect.transform.localPosition = new Vector3(m_JieYuanCurExp.minWidth + (m_JieYuanCurExp.width - m_JieYuanCurExp.minWidth) * expRatio, 0, 0);
        m_JieYuanExpEffect.SetActive(expRatio > float.Epsilon);
        // Once the target level and experience are reached, UpdateJieYuanData stops the animation;
        // in auto mode, the next request is then sent.
        if (!add_flag && m_OldExp >= m_NowExp)
        {
            UpdateJieYuanData(CurId);
            if (bIsAuto)
            {
                ConfirmLevelUp();
            }
        }
    }
    /// <summary>
    /// Syncs both the shown and target animation values to the stored data and turns the animation
    /// off, so the bar is static until the next reply.
    /// </summary>
    void UpdateJieYuanData(int nId)
    {
        if (nId < 0 || nId >= m_UnitList.Count)
            return;
        if (m_UnitList[nId].CurUnit == null)
            return;
        Tab_JieYuanBase itemData = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(m_UnitList[nId].CurUnit.Id);
        if (itemData == null)
            return;
        int strengthenLevel = GameManager.gameManager.PlayerDataPool.JieYuanData.GetJieYuanStrengthenLevel(itemData.Component);
        Tab_JieYuanLevelUp nowJieYuanLevelUpData = DataInstance<Tab_JieYuanLevelUp>.Instance.GetDataById(itemData.Component * 1000 + strengthenLevel);
        if (nowJieYuanLevelUpData == null)
            return;
        ShowExpProgress = false;
        // At the last level the bar is full, shows a dictionary text instead of numbers, and
        // places the effect at full width.
        if (!JieYuanData.CanJieYuanLevelUpNext(m_UnitList[nId].CurUnit.Id))
        {
            m_ProgressBar.Set(1f);
            m_Exp.text = StrDictionary.GetClientDictionaryString(1663014);

            m_JieYuanExpEffect.transform.localPosition = new Vector3(m_JieYuanCurExp.width, 0, 0);
            m_JieYuanExpEffect.SetActive(true);
            return;
        }
        m_OldExp = GameManager.gameManager.PlayerDataPool.JieYuanData.GetJieYuanStrengthenExp(itemData.Component);
        m_NowExp = GameManager.gameManager.PlayerDataPool.JieYuanData.GetJieYuanStrengthenExp(itemData.Component);
        m_OldNeedExp = nowJieYuanLevelUpData.ExpNeed;
        m_NeedExp = nowJieYuanLevelUpData.ExpNeed;
        m_OldLevel = GameManager.gameManager.PlayerDataPool.JieYuanData.GetJieYuanStrengthenLevel(itemData.Component);
        m_NowLevel = GameManager.gameManager.PlayerDataPool.JieYuanData.GetJieYuanStrengthenLevel(itemData.Component);

        // A zero requirement would divide by zero, so the bar and label are then left unchanged.
        if (m_NeedExp != 0)
        {
            float expRatio = (float)m_NowExp / (float)m_NeedExp;
            m_ProgressBar.value = expRatio;
            m_Exp.text = m_NowExp.ToString() + "/" + m_NeedExp.ToString(); ;
            m_Speed = nowJieYuanLevelUpData.ExpNeed * 3f;
            m_JieYuanExpEffect.transform.localPosition = new Vector3(m_JieYuanCurExp.minWidth + (m_JieYuanCurExp.width - m_JieYuanCurExp.minWidth) * expRatio, 0, 0);
            m_JieYuanExpEffect.SetActive(expRatio > float.Epsilon);
        }
    }

    /// <summary>
    /// Called from UpdateExpBarEffect each time the bar wraps.
    /// </summary>
    void ShowLevelUpEffect()
    {
        //播放按钮特效
        if (!ShowSuccessEffect)
            EffectManager.Instance.CreateEffect("WSUIeffect/" + m_EffectName1, m_BtnEffectPoint, 0, m_EffectName1, 2000);
        int shownLevel = OldLevelList[CurComponent - 1];
        int serverLevel = NewLevelList[CurComponent - 1];
        // The attribute and icon effects play at most once per server-reported level rise, because
        // the shown level is raised to the server level right away.
        if (serverLevel > shownLevel)
        {
            OldLevelList[CurComponent - 1] = serverLevel;

            //播放主属性特效
            StringBuilder strBuilder = MyStrBuilder.Get();
            strBuilder.Append("WSUIeffect/");
            strBuilder.Append(m_EffectName2);
            string effectPath = strBuilder.ToString();
            MyStrBuilder.Recycle(strBuilder);

            EffectManager.Instance.CreateEffect(effectPath, m_LevelEffectPoint, 0, m_EffectName2, 1000);
            //大于0才加属性，没加属性的那个属性等于-1
            Tab_JieYuanBase JieYuanBaseData = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(CurItem.Id);
            if (JieYuanBaseData != null)
            {
                for (int i = 0; i < JieYuanBaseData.BaseAttrIdList.Count; i++)
                {
                    // Skips unused slots and any slot beyond the effect points found by
                    // ShowAttrPanel.
                    if (JieYuanBaseData.BaseAttrIdList[i] >= 0 && JieYuanBaseData.BaseAttrValueList[i] >= 0 && i < m_AttrEffectPoints.Count)
                        EffectManager.Instance.CreateEffect(effectPath, m_AttrEffectPoints[i], 0, m_EffectName2, 1000);
                }
            }

            //播放装备升级的特效
            strBuilder = MyStrBuilder.Get();
            strBuilder.Append("WSUIeffect/");
            strBuilder.Append(m_EffectName3);
            effectPath = strBuilder.ToString();
            MyStrBuilder.Recycle(strBuilder);
            EffectManager.Instance.CreateEffect(effectPath, m_ItemIconEffectPoint, 0, m_EffectName3, 1000);
        }
    }

    /// <summary>
    /// 刷新戒源左侧选项每个选项的红点
    /// </summary>
    void UpdateRedPoint()
    {
        // Only updates the per-row red dots; the panel's own red point is set in ShowAttrPanel.
        for (int i = 0; i < m_UnitList.Count; i++)
        {
            JieYuanLevelUpUnit unit = m_UnitList[i];
            if (unit != null)
            {
                WELTATROJieYuanItemUnit itemData = unit.CurUnit;
                if (itemData != null)
                {
                    bool showRedDot = JieYuanData.CheckLevelUpUnitRedPoint(itemData.Id);

                    unit.SetRedPoint(showRedDot);
                }
            }
        }
    }


    /// <summary>
    /// 参考装备强化
    /// </summary>
    void UpdateEffect(GC_JieYuanLevelUp_Ret vMsg)
    {
        // Component is 1-based, hence the -1. Only the server level is stored here;
        // ShowLevelUpEffect compares it with OldLevelList.
        NewLevelList[vMsg.Component - 1] = vMsg.EquipLevel;
    }

    #endregion

    #region Operate

    void OnLevelUpSuccess(GC_JieYuanLevelUp_Ret vMsg)
    {
        if (vMsg.Component == CurComponent)
        {
            // Refreshing the panel first sets the animation target, and setting ShowExpProgress
            // afterwards starts the bar moving toward it.
            ShowAttrPanel(CurId);
            UpdateRedPoint();
            UpdateEffect(vMsg);
            ShowExpProgress = true;
        }
    }

    public void OnLevelUpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Marks a manual attempt, so the button effect plays when the bar wraps.
        ShowSuccessEffect = false;
        ConfirmLevelUp();
    }


    public void OnItemClick(GameObject go)
    {
        // Any selection stops auto mode.
        OnStopAutoLevelUpBtnClick();
        int id = -1;

        // A row name that does not parse as an index is ignored.
        if (int.TryParse(go.name, out id))
        {
            if (id < 0 || id >= m_UnitList.Count)
                return;

            // SetClickState is called on the previous row and then on the new one.
            if (m_LastIndex >= 0)
                m_UnitList[m_LastIndex].SetClickState();

            //卷轴跳转
            if (JieYuanData.LevelUpSelectComponent != -1)
            {
                // A pending jump scrolls by 96 per row and clears LevelUpSelectComponent, so it
                // applies only once.
                UIManager.SetScrollViewOffset(m_ScrollView, id * 96, true);
                JieYuanData.LevelUpSelectComponent = -1;
            }

            m_UnitList[id].SetClickState();
            m_LastIndex = id;

            // The panel and then the bar are refreshed; UpdateJieYuanData also cancels any
            // animation in progress.
            ShowAttrPanel(id);
            UpdateJieYuanData(id);
        }
    }

    public void OnStartAutoLevelUpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Suppresses the button effect for auto attempts and sends the first request; later ones
        // follow each finished animation.
        bIsAuto = true;
        ShowSuccessEffect = true;
        m_LevelUpBtn.isEnabled = false;
        m_AutoLevelUpStartBtn.gameObject.SetActive(false);
        m_AutoLevelUpStopBtn.gameObject.SetActive(true);
        ConfirmLevelUp();
    }

    public void OnStopAutoLevelUpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        bIsAuto = false;
        m_LevelUpBtn.isEnabled = true;
        m_AutoLevelUpStartBtn.gameObject.SetActive(true);
        m_AutoLevelUpStopBtn.gameObject.SetActive(false);
    }

    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(eUIID.JieYuanMainUI);
    }

    /// <summary>
    /// 开始升级 
    /// </summary>
    void ConfirmLevelUp()
    {
        // Sends nothing unless the shown item passes the same red-point check used for the list
        // dots.
        if (!CanLevelUp())
            return;
        Tab_JieYuanBase itemData = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(CurItem.Id);
        CG_JieYuanLevelUp_Ask msg = new CG_JieYuanLevelUp_Ask();
        // The request carries only the component; the reply is handled by OnLevelUpSuccess.
        msg.Component = itemData.Component;
        NetworkSystem.Instance.SendMessage(msg);
    }

    bool CanLevelUp()
    {
        if (CurItem == null)
            return false;
        else
        {
            return JieYuanData.CheckLevelUpUnitRedPoint(CurItem.Id);
        }
    }

    string FormatString(string vName)
    {
        // Puts the name between its first and second characters, with the full name wrapped in an
        // NGUI color tag. A name shorter than two characters throws IndexOutOfRangeException.
        return string.Format("{0}[00000000]{1}[-]{2}", vName[0], vName, vName[1]);
    }
    #endregion
}
