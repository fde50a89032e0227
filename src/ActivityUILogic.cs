/*
 * Drives an activity panel made of a row of category tabs, a grid of activity entries for the
 * chosen tab, a daily activity-point bar with up to five point rewards, and a countdown label.
 * Awake wires the inspector references, builds the tabs and the point bar, then runs OnEnable,
 * which subscribes to game events and calls OnShow to fill the grid. Choosing a tab runs
 * UpdateDataList: it clears six shared lists, sorts each activity of the tab into them through
 * GetTempDataList and the Get...List helpers, and hands them to UpdateActivityItemList, which
 * rebuilds the grid in a fixed group order. Grid rows are recycled through a hidden ItemHideRoot
 * rather than destroyed, and clicks on rows, tabs and rewards are routed back into this class.
 */
using Games.GlobeDefine;
using Games.Item;
using Lidgren.Network;
using System;
using System.Collections;
using System.Collections.Generic;
using Garrevex;
using System.Text;
using UnityEngine;
using Games;

/// <summary>
/// All UI references start null and are filled only by InitAttr from Awake. The six
/// Tab_ActivityBase lists are rebuilt together on each tab change and read together when the grid
/// is drawn.
/// </summary>
public class ActivityUILogic : ComponentBase
{
    /// <summary>
    /// Left tab strip: the scroll view and grid that hold one ActivityTypeItem per visible
    /// category, each cloned from m_ActivityTypeObj.
    /// </summary>
    private UIScrollView m_ActivityScrollView = null;
    private UIGrid m_ActivityTypeGrid = null;
    private GameObject m_ActivityTypeObj = null;

    /// <summary>
    /// Right-hand activity grid. Its transform is cached in m_ActivityItemGridTran because it is
    /// walked on every rebuild, and rows are cloned from m_ActivityItemObj.
    /// </summary>
    private UIScrollView m_ItemScrollView = null;
    private UIGrid m_ActivityItemGrid = null;
    private Transform m_ActivityItemGridTran = null;
    private GameObject m_ActivityItemObj = null;

    /// <summary>
    /// Right-hand panels. Both tab click handlers activate them together with the two week-info
    /// objects.
    /// </summary>
    private GameObject m_RightList = null;
    private GameObject m_RightDown = null;

    /// <summary>
    /// Point-bar widgets. Both sprites and the effect material receive the same fill fraction in
    /// UpdateActivityNum, the label shows the raw points, and m_GiftParent holds the reward slots
    /// whose names end in an "_n" suffix.
    /// </summary>
    private UISprite m_ActivityPercent = null;
    private UISprite m_SpriteBar = null;
    private GameObject m_GiftParent = null;
    private UILabel m_ActivityLabel = null;
    private GameObject m_ActivityEffect = null;
    private Material m_ActivityMat = null;

    /// <summary>
    /// Countdown label written by UpdateOCTime.
    /// </summary>
    private UILabel m_lblOCTime = null;
    private UISprite m_AddTimeBtn = null;
    private GameObject m_WeekInfo_1 = null;
    private GameObject m_WeekInfo_2 = null;
    private GameObject m_AvatarRedPoint = null;
    /// <summary>
    /// Holder for recycled grid rows. InitAttr creates it once, inactive, as a sibling of the item
    /// grid.
    /// </summary>
    private GameObject ItemHideRoot = null;
    GameObject m_commonEffectPrefab = null;
    /// <summary>
    /// Today's activity points, taken as the packed EMD_DailyVitatly value modulo 1000. Each
    /// reward's RewardPoint is compared against it to decide whether that reward can be claimed.
    /// </summary>
    private int m_ActivityValue;
    /// <summary>
    /// m_CurAcItem is the row currently highlighted, and m_SelectAcItem is the row last clicked.
    /// ShowBtnOnClick compares the two to move the highlight, and both tab rebuild paths reset
    /// m_SelectAcItem to null.
    /// </summary>
    private ActivityItem m_CurAcItem = null;
    private ActivityItem m_SelectAcItem = null;
    /// <summary>
    /// Fraction of the highest reward threshold reached. It is clamped from below at 0 only.
    /// </summary>
    private float m_Percent;
    //当前领取中的进度奖励
    private int nStage = 0;
    private GameObject m_CommonItemPrefab = null;
    private UILabel m_TopTitle = null;
    /// <summary>
    /// Tab components in creation order. JumpTarget highlights positions 0 and 1 for the daily and
    /// time-limited types, and UpdateActivityTypeListRedpoint pairs entries by index with a fresh
    /// GetActivityTypeList.
    /// </summary>
    private List<ActivityTypeItem> ActivityTypeList;
    /// <summary>
    /// Per-tab groups filled by UpdateDataList: joinable now, permanent, not open, finished,
    /// visible but locked, and time-limited later today. Each group becomes a block of rows in
    /// UpdateActivityItemList.
    /// </summary>
    private List<Tab_ActivityBase> vCanJionList = new List<Tab_ActivityBase>();
    private List<Tab_ActivityBase> vPermanentList = new List<Tab_ActivityBase>();
    private List<Tab_ActivityBase> vNoOpenList = new List<Tab_ActivityBase>();
    private List<Tab_ActivityBase> vDoneList = new List<Tab_ActivityBase>();
    private List<Tab_ActivityBase> vShowNoOpendList = new List<Tab_ActivityBase>();
    private List<Tab_ActivityBase> vTodayNoOpenList = new List<Tab_ActivityBase>();
    /// <summary>
    /// Id of the tab whose lists were last built, or -1 before any tab is built. Only the
    /// time-limited value changes drawing, by enabling the later-today block.
    /// </summary>
    private int m_CacheActivityType = -1;
    /// <summary>
    /// Bit mask passed to UIItemCtrl.ChangeItem for the reward slots. Awake replaces this default
    /// with the value from Utils.GetBitNumOfItemShowTypeList.
    /// </summary>
    int m_activityItemCtrlBitNum = 1048575;//默认都搜集

    /// <summary>
    /// Values are compared directly with Tab_ActivityType.Id and Tab_ActivityBase.ActivityType.
    /// Type_NoOpen takes the value 4 implicitly after Type_Festival, and no member has the value 8.
    /// </summary>
    private enum EActivityType
    {
        Type_Daily = 1,
        Type_TimeLimit,
        Type_Festival,

        Type_NoOpen,
        Type_Future = 5,
        Type_CopyScene = 6,
        Type_FindReward =7,
        Type_CSQXuan = 9,
    }
    /// <summary>
    /// Reads references by position from the attribute list, so the indices must match the order
    /// set on the prefab: game objects 0 to 11, 16 and 17, sprites 0 to 2, labels 0 to 3 and
    /// buttons 0 to 3.
    /// </summary>
    private void InitAttr()
    {
        AttributeList _vAttrList = GetAttrList();
        m_ActivityScrollView = _vAttrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_ActivityTypeGrid = _vAttrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_ActivityTypeObj = _vAttrList.m_lstGameObj[2];
        m_ItemScrollView = _vAttrList.m_lstGameObj[3].GetComponent<UIScrollView>();
        m_ActivityItemGrid = _vAttrList.m_lstGameObj[4].GetComponent<UIGrid>();
        m_ActivityItemGridTran = m_ActivityItemGrid.transform;
        // The null check stops a second ItemHideRoot from being made if InitAttr runs again. The
        // root starts inactive so that rows parked under it are not drawn.
        if (ItemHideRoot == null)
        {
            ItemHideRoot = new GameObject("ItemHideRoot");
            ItemHideRoot.transform.parent = m_ActivityItemGridTran.parent.transform;
            UIChecker.SetActive(ItemHideRoot, false);
        }
        m_ActivityItemObj = _vAttrList.m_lstGameObj[5];
        m_RightList = _vAttrList.m_lstGameObj[6];
        m_RightDown = _vAttrList.m_lstGameObj[7];
        m_GiftParent = _vAttrList.m_lstGameObj[8];
        m_WeekInfo_1 = _vAttrList.m_lstGameObj[9];
        m_WeekInfo_2 = _vAttrList.m_lstGameObj[10];
        m_AvatarRedPoint = _vAttrList.m_lstGameObj[11];
        m_commonEffectPrefab = _vAttrList.m_lstGameObj[16];
        // The material is taken only when a SortingLayerExposed child exists; otherwise
        // m_ActivityMat stays null.
        SortingLayerExposed comp = _vAttrList.m_lstGameObj[17].GetComponentInChildren<SortingLayerExposed>();
        if (comp != null)
        { m_ActivityMat = comp.GetComponent<MeshRenderer>().sharedMaterial; }
        m_ActivityPercent = _vAttrList.m_lstSprite[0];
        m_SpriteBar = _vAttrList.m_lstSprite[1];
        m_AddTimeBtn = _vAttrList.m_lstSprite[2];
        m_ActivityLabel = _vAttrList.m_lstLabel[0];
        m_lblOCTime = _vAttrList.m_lstLabel[1];
        // This label is filled once here, while the other labels are kept for later updates.
        _vAttrList.m_lstLabel[2].text = StrDictionary.GetClientDictionaryString(36102);
        m_TopTitle = _vAttrList.m_lstLabel[3];


        _vAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(ShowWeekPlanUI));
        _vAttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(AddOCBtnOnClick));
        _vAttrList.m_lstUIButton[2].onClick.Add(new EventDelegate(ShowActivityAvatarUI));
        _vAttrList.m_lstUIButton[3].onClick.Add(new EventDelegate(StepRewardBtnOnClick));
    }
	/// <summary>
	/// Recycles the grid: OnRecle is called on each child's ActivityItem, and then HideChildren is
	/// given the grid and ItemHideRoot. NGUITools.GetChild later receives the same root when rows
	/// are rebuilt. Every grid rebuild calls this first.
	/// </summary>
	private void HideActivityGridChild()
    {
        for(int i=0;i< m_ActivityItemGridTran.childCount;i++)
        {
            var child = m_ActivityItemGridTran.GetChild(i).gameObject;
            var childLogic = CheckAndAddComp<ActivityItem>(child);
            childLogic.OnRecle();
        }
        NGUITools.HideChildren(m_ActivityItemGridTran, ItemHideRoot);
    }
    /// <summary>
    /// Order matters here. InitAttr fills every field used later, and ActivityTypeList must exist
    /// before UpdateActivityTypeList adds to it. OnEnable and Start are invoked directly so that
    /// event subscription, the first grid and the countdown label are all set up at creation.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
        m_activityItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList(1801);  //默认都搜集

        m_CommonItemPrefab = CommonItemManager.Instacne.GetCommonItemByCommonItemType(CommonItemType.Square_Small);
        ActivityTypeList = new List<ActivityTypeItem>();
        UpdateActivityTypeList();
        UpdateActivityNum();
        OnEnable();
        Start();
    }

    private void Start()
    {
        UpdateOCTime();
    }

    /// <summary>
    /// Refreshes the avatar dot and subscribes six handlers, which OnDisable removes one for one.
    /// It then shows either the pending jump target or the daily tab.
    /// </summary>
    public override void OnEnable()
    {
        CheckAvatarRedPoint();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, UpdateActivityNum);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ReceiveFuLiDaTingReward, UpdateActivityNum);
        // Generic two-int event. InitActivityItemList's second parameter is optional so the method
        // fits this signature, but its value is never read.
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_InitActivityItemList, InitActivityItemList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateOCTime, UpdateOCTime);
        CEventManager.Instance.RegisterEvent(EEventType.Event_AfterAvatarLevelUp, AfterAvatarLevelUp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateActivityRedPoint, UpdateActivityTypeListRedpoint);
        OnShow();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, UpdateActivityNum);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ReceiveFuLiDaTingReward, UpdateActivityNum);
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_InitActivityItemList, InitActivityItemList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateOCTime, UpdateOCTime);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AfterAvatarLevelUp, AfterAvatarLevelUp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateActivityRedPoint, UpdateActivityTypeListRedpoint);
        // Clearing the jump id here keeps an unconsumed jump request from carrying over into a
        // later opening.
        GameManager.gameManager.PlayerDataPool.JumpToActivityId = -1;
    }


    public override void OnPreDestroy()
    {
        base.OnPreDestroy();
    }

    /// <summary>
    /// Routes through OnDisable, so destruction also removes the six event handlers and clears the
    /// jump id.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// A JumpToActivityId of 0 or more selects that activity after a short delay. The id is reset
    /// to -1 at once, so when the coroutine's wait ends InitActivityItemList sees no pending jump,
    /// and JumpTarget then sets the tab highlight itself.
    /// </summary>
    public void OnShow()
    {
        int nActivityID = GameManager.gameManager.PlayerDataPool.JumpToActivityId;
        if (nActivityID >= 0)
        {
            JumpTargetActivity(nActivityID);
            GameManager.gameManager.PlayerDataPool.JumpToActivityId = -1;
        }
        else
            InitActivityItemList((int)EActivityType.Type_Daily);
    }

    /// <summary>
    /// The coroutine runs on StartCoroutineManager's shared runner rather than on this component.
    /// </summary>
    void JumpTargetActivity(int nActivityID)
    {
        StartCoroutineManager.inst.StartCoroutine(JumpTarget(nActivityID));
    }
    /// <summary>
    /// The 0.1 s wait moves the lookup to a later frame. Only the daily and time-limited types
    /// rebuild the grid and move the tab highlight, to position 0 or 1. For any other type the
    /// search runs over the rows already shown.
    /// </summary>
    IEnumerator JumpTarget(int nActivityID)
    {
        yield return new WaitForSeconds(0.1f);
        var vActivityData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(nActivityID);

        if (vActivityData != null)
        {
            switch (vActivityData.ActivityType)
            {
                case (int)EActivityType.Type_Daily:
                    InitActivityItemList((int)EActivityType.Type_Daily);
                    for (int i = 0; i < ActivityTypeList.Count; i++)
                    {
                        ActivityTypeList[i].SetSelectFalse();
                    }
                    ActivityTypeList[0].SetSelectTrue();
                    break;
                case (int)EActivityType.Type_TimeLimit:
                    InitActivityItemList((int)EActivityType.Type_TimeLimit);
                    for (int i = 0; i < ActivityTypeList.Count; i++)
                    {
                        ActivityTypeList[i].SetSelectFalse();
                    }
                    ActivityTypeList[1].SetSelectTrue();
                    break;
                default:
                    break;
            }

            // Scans rows in sibling order for the matching Id. If none matches, selectIndex stays
            // 0 and the view scrolls to the first row. The previous highlight is cleared on each
            // pass until the match is found.
            int selectIndex = 0;
            for (int i = 0; i < m_ActivityItemGridTran.childCount; i++)
            {
                GameObject go = m_ActivityItemGridTran.GetChild(i).gameObject;
                ActivityItem item = ComponentFactory.Inst.GetComponent<ActivityItem>(go);
                if (m_CurAcItem != null)
                {
                    m_CurAcItem.SetSelectFalse();
                }
                if (item.Id == nActivityID)
                {
                    item.SetSelectTrue();
                    m_CurAcItem = item;
                    selectIndex = i;
                    break;
                }
            }
            // The index is passed one-based, so the row at position 4 gives nIndex 5.
            MoveScrollView(selectIndex + 1);
        }
    }

    /// <summary>
    /// Turns a one-based row position into a count of grid lines at two entries per line, rounding
    /// up: nIndex 5 gives 5/2+1 = 3 lines, and nIndex 4 gives 2. If those lines fit inside the
    /// panel, the grid is simply reset to the top. Otherwise the panel springs so that the last of
    /// those lines sits at the bottom edge. Example: cellHeight 120, panel height 300, clip
    /// softness y 10 and 3 lines give 360 - 300 + 10 = 70 as the target y offset.
    /// </summary>
    private void MoveScrollView(int nIndex)
    {
        int lineNum = 0;
        if ((nIndex % 2) == 0)
        {
            lineNum = nIndex / 2;
        }
        else
        {
            lineNum = nIndex / 2 + 1;
        }

        UIPanel vPanle = m_ItemScrollView.GetComponent<UIPanel>();
        if (lineNum * m_ActivityItemGrid.cellHeight < vPanle.height)
        {
            m_ActivityItemGrid.Reposition();
            m_ItemScrollView.ResetPosition();
        }
        else
        {
            float value = (lineNum * m_ActivityItemGrid.cellHeight - vPanle.height + vPanle.clipSoftness.y);
            SpringPanel.Begin(m_ItemScrollView.gameObject, new Vector3(0, value, 0), 1000);
        }
    }

    /// <summary>
    /// Keeps every Tab_ActivityType row in table order except two conditional ones. The future tab
    /// appears only when GetFutureActivityList has at least one entry, and the festival tab only
    /// when its filtered list is not empty. The order of the result is the order the tabs are built
    /// in.
    /// </summary>
    private List<Tab_ActivityType> GetActivityTypeList()
    {
        List<Tab_ActivityType> vTotalDataList = DataInstance<Tab_ActivityType>.Instance.ListData;
        List<Tab_ActivityType> vRealDataList = new List<Tab_ActivityType>();



        for (int i = 0; i < vTotalDataList.Count; i++)
        {
            Tab_ActivityType vTempData = vTotalDataList[i];
            if (vTempData.Id == (int)EActivityType.Type_Future)
            {
                if (CheckFutureActivity() != 0)
                    vRealDataList.Add(vTempData);
            }
            else if (vTempData.Id == (int)EActivityType.Type_Festival)
            {
                if (CheckFestivalActivity(vTempData) != 0)
                    vRealDataList.Add(vTempData); ;
            }
            else
            {
                vRealDataList.Add(vTempData);
            }
        }
        return vRealDataList;
    }

    #region 小红点

    /// <summary>
    /// Count of future activities, used as a show/hide test: a count of 0 hides the tab.
    /// </summary>
    private int CheckFutureActivity()
    {
        List<Tab_ActivityBase> vTotalList = GetFutureActivityList();
        return vTotalList.Count;
    }

    /// <summary>
    /// 获得限时活动列表
    /// </summary>
    /// <returns></returns>
    private List<Tab_ActivityBase> GetFutureActivityList()
    {
        List<Tab_ActivityBase> vRealDataList = new List<Tab_ActivityBase>();
        List<Tab_ActivityBase> vDataList = DataInstance<Tab_ActivityBase>.Instance.ListData;

        int nLocalLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;

        for (int i = 0; i < vDataList.Count; i++)
        {
            Tab_ActivityBase vActivityData = vDataList[i];
            // IDs 50 and 63, rows with ActivityType -1 and the CSQXuan type are excluded before
            // the limit check. Only rows for which ActivityUtils.ActivityLimit returns false are
            // kept.
            if (vActivityData.ID == 50 || vActivityData.ID == 63
                || vActivityData.ActivityType == -1 || vActivityData.ActivityType == (int)EActivityType.Type_CSQXuan)
                continue;
            if (!ActivityUtils.ActivityLimit(vActivityData))
                vRealDataList.Add(vActivityData);
        }
        // Subtraction comparer in ascending SortWeight order, so a weight of 3 sorts before 10.
        // Equal weights have no guaranteed order, because List.Sort is not stable.
        vRealDataList.Sort((Tab_ActivityBase x, Tab_ActivityBase y) =>
        {
            return x.SortWeight - y.SortWeight;
        });
        return vRealDataList;
    }

    /// <summary>
    /// Builds the whole filtered festival list only to count it. That GetFiltDataList call can also
    /// add to vShowNoOpendList along the way.
    /// </summary>
    private int CheckFestivalActivity(Tab_ActivityType vTypeDate)
    {
        List<Tab_ActivityBase> vTotalDataList = GetFiltDataList(vTypeDate.ActiveIDList, (int)EActivityType.Type_Festival);
        return vTotalDataList.Count;
    }

    /// <summary>
    /// Recomputes each tab's red dot by pairing ActivityTypeList[i] with the i-th entry of a fresh
    /// GetActivityTypeList, so it relies on the tab set being the same as when
    /// UpdateActivityTypeList built the tabs. GetTempDataList returns null for types it does not
    /// handle, and that null is passed on to InitRedPoint.
    /// </summary>
    private void UpdateActivityTypeListRedpoint()
    {
        var vRealDataList = GetActivityTypeList();
        if (vRealDataList != null && vRealDataList.Count > 0)
        {
            for(int i = 0; i < ActivityTypeList.Count; i++)
            {
                ActivityTypeItem item = ActivityTypeList[i];
                List<Tab_ActivityBase> vTotalDate = new List<Tab_ActivityBase>();
                if (vRealDataList[i] != null)
                {
                    vTotalDate = GetTempDataList(vRealDataList[i]);
                }
                item.InitRedPoint(vTotalDate);
            }
        }
    }
    #endregion


    /// <summary>
    /// Destroys and recreates every tab object. ActivityTypeList is appended to rather than
    /// cleared, with only a Contains check against each new component.
    /// </summary>
    private void UpdateActivityTypeList()
    {
        NGUITools.DestroyChildren(m_ActivityTypeGrid.transform);
        List<Tab_ActivityType> notcleanList = GetActivityTypeList();
        if (notcleanList != null && notcleanList.Count > 0)
        {
            for (int i = 0; i < notcleanList.Count; i++)
            {
                GameObject go = NGUITools.AddChild(m_ActivityTypeGrid.gameObject, m_ActivityTypeObj, false);
                ActivityTypeItem item = CheckAndAddComp<ActivityTypeItem>(go);
                if (!ActivityTypeList.Contains(item))
                    ActivityTypeList.Add(item);

                item.InitItem(notcleanList[i]);
                List<Tab_ActivityBase> vTotalDate = GetTempDataList(notcleanList[i]);
                item.InitRedPoint(vTotalDate);
                // The copy-scene tab gets its own handler because its rows come straight from the
                // tab's id list, with no grouping.
                if (notcleanList[i].Id != (int)EActivityType.Type_CopyScene)
                    UIEventListener.Get(go).onClick = ActivityTypeBtnOnClick;
                else
                    UIEventListener.Get(go).onClick = CopySceneItemBtnOnClick;
            }
        }

        m_ActivityTypeGrid.Reposition();
        m_ActivityScrollView.ResetPosition();
        m_TopTitle.text = StrDictionary.GetClientDictionaryString(2040411);
        // The shift is added to the title's current position at 146 units per tab, so with 4 tabs
        // the title moves 584 units to the right of where it was.
        m_TopTitle.transform.localPosition += new Vector3(146 * notcleanList.Count, 0f, 0f);
    }

    /// <summary>
    /// Plays the click sound, resolves the clicked row's table data and opens the detail panel. If
    /// the Id has no table row, it returns before touching the selection. Otherwise
    /// SelectActivityItem is set for the detail panel, and the highlight moves only when a
    /// different row was clicked, so clicking the highlighted row again just reopens the panel.
    /// </summary>
    public void ShowBtnOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        m_SelectAcItem = ComponentFactory.Inst.GetComponent<ActivityItem>(go);
        Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(m_SelectAcItem.Id);
        if (vData == null)
            return;
        GameManager.gameManager.PlayerDataPool.SelectActivityItem = vData;
        if (m_CurAcItem != m_SelectAcItem)
        {
            vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(m_SelectAcItem.Id);
            if (vData == null)
                return;
            GameManager.gameManager.PlayerDataPool.SelectActivityItem = vData;
            m_SelectAcItem.SetSelectTrue();
            if (m_CurAcItem != null)
            {
                m_CurAcItem.SetSelectFalse();
            }
            m_CurAcItem = m_SelectAcItem;
        }
        UIManager.ShowUI(UIInfo.ActivityDetailUI);
    }

    /// <summary>
    /// Switches tabs the same way as ActivityTypeBtnOnClick, but the rows are built by
    /// UpdateCopySceneList. m_CurAcItem and m_CacheActivityType are left unchanged.
    /// </summary>
    private void CopySceneItemBtnOnClick(GameObject vGo)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        m_RightList.SetActive(true);
        m_RightDown.SetActive(true);
        m_WeekInfo_1.SetActive(true);
        m_WeekInfo_2.SetActive(true);

        Tab_ActivityType vData;
        for (int i = 0; i < ActivityTypeList.Count; i++)
        {
            ActivityTypeList[i].SetSelectFalse();
        }
        ActivityTypeItem item = ComponentFactory.Inst.GetComponent<ActivityTypeItem>(vGo);
        item.SetSelectTrue();
        vData = item.ActivityTypeData;
        UpdateCopySceneList(vData);
    }

    /// <summary>
    /// Looks up each id in the tab's ActiveIDList, drops ids that have no table row, orders the
    /// rest by SortWeight and creates one row per entry with the single-argument InitItem, so no
    /// group type is passed. None of GetFiltDataList's filters apply here, and no row is
    /// highlighted automatically.
    /// </summary>
    private void UpdateCopySceneList(Tab_ActivityType vData)
    {
        List<int> vActivityIdList = vData.ActiveIDList;
        List<Tab_ActivityBase> vTotalList = new List<Tab_ActivityBase>();
        for (int i = 0; i < vActivityIdList.Count; i++)
        {
            Tab_ActivityBase vTempData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(vActivityIdList[i]);
            if (vTempData != null)
                vTotalList.Add(vTempData);
        }
        vTotalList.Sort((Tab_ActivityBase x, Tab_ActivityBase y) =>
        {
            return x.SortWeight - y.SortWeight;
        });
        HideActivityGridChild();
        for (int i = 0; i < vTotalList.Count; i++)
        {
            GameObject go = NGUITools.GetChild(m_ActivityItemGridTran, ItemHideRoot, m_ActivityItemObj);
            ActivityItem item = CheckAndAddComp<ActivityItem>(go);
            item.InitItem(vTotalList[i]);
            UIEventListener.Get(item.gameObject).onClick = ShowBtnOnClick;
        }
        m_ActivityItemGrid.Reposition();
        m_ItemScrollView.ResetPosition();
    }

    /// <summary>
    /// Collects activities whose ShowType is not -1 but which ActivityCanShow rejects. These are
    /// the ones whose level or realm requirement is not yet met, plus any with a ShowType it does
    /// not handle.
    /// </summary>
    private List<Tab_ActivityBase> GetShowNoOpenList()
    {
        List<Tab_ActivityBase> vRealDataList = new List<Tab_ActivityBase>();
        List<Tab_ActivityBase> vDataList = DataInstance<Tab_ActivityBase>.Instance.ListData;

        for (int i = 0; i < vDataList.Count; i++)
        {
            Tab_ActivityBase vActivityData = vDataList[i];
            if (vActivityData.ShowType == -1)
                continue;
            if (!ActivityCanShow(vActivityData))
                vRealDataList.Add(vActivityData);
        }
        return vRealDataList;
    }

    /// <summary>
    /// Also serves as the Event_InitActivityItemList handler; ActivityItemId is accepted to fit the
    /// two-int signature and is not read. The tab row for nTypeID must exist, since its Id is read
    /// without a null check. When no jump is pending, tab 0 is highlighted whatever nTypeID is.
    /// </summary>
    private void InitActivityItemList(int nTypeID, int ActivityItemId = -1)
    {
        m_SelectAcItem = null;

        Tab_ActivityType vActivityType = DataInstance<Tab_ActivityType>.Instance.GetDataById(nTypeID);
        m_CacheActivityType = vActivityType.Id;
        UpdateDataList(vActivityType);

        for (int i = 0; i < ActivityTypeList.Count; i++)
        {
            ActivityTypeList[i].SetSelectFalse();
        }
        if (GameManager.gameManager.PlayerDataPool.JumpToActivityId < 0)
            ActivityTypeList[0].SetSelectTrue();
    }

    /// <summary>
    /// Shows the right-hand panels, moves the highlight to the clicked tab, forgets the current row
    /// and rebuilds the grid for that tab's type. UpdateActivityItemList then highlights the new
    /// first row.
    /// </summary>
    private void ActivityTypeBtnOnClick(GameObject vGo)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        m_RightList.SetActive(true);
        m_RightDown.SetActive(true);
        m_WeekInfo_1.SetActive(true);
        m_WeekInfo_2.SetActive(true);

        Tab_ActivityType vData;
        for (int i = 0; i < ActivityTypeList.Count; i++)
        {
            ActivityTypeList[i].SetSelectFalse();
        }
        ActivityTypeItem item = ComponentFactory.Inst.GetComponent<ActivityTypeItem>(vGo);
        item.SetSelectTrue();
        vData = item.ActivityTypeData;
        m_CurAcItem = null;
        m_CacheActivityType = vData.Id;
        UpdateDataList(vData);
    }

    /// <summary>
    /// Rebuilds the grid from the six lists in this block order: joinable, permanent, later today
    /// (time-limited tab only), finished, not open, then visible but locked. Each block is sorted
    /// just before its rows are created. Afterwards child 0 is highlighted and stored as
    /// SelectActivityItem.
    /// </summary>
    private void UpdateActivityItemList()
    {
        HideActivityGridChild();
        if (vCanJionList.Count > 0)
        {
            vCanJionList.Sort((Tab_ActivityBase x, Tab_ActivityBase y) =>
            {
                return x.SortWeight - y.SortWeight;
            });
            for (int i = 0; i < vCanJionList.Count; i++)
            {
                InitItem(vCanJionList[i], (int)ActivityItem.EItemType.EIT_CAN);
            }
        }
        if (vPermanentList.Count > 0)
        {
            vPermanentList.Sort((Tab_ActivityBase x, Tab_ActivityBase y) =>
            {
                return x.SortWeight - y.SortWeight;
            });
            for (int i = 0; i < vPermanentList.Count; i++)
            {
                InitItem(vPermanentList[i], (int)ActivityItem.EItemType.EIT_PERMANENT);
            }
        }
        // These rows are created first and sorted afterwards by each row's SortTime, which
        // InitItem sets on the ActivityItem. They are then re-parented to the grid one by one in
        // sorted order, and the grid's layer is copied so they render with it.
        if (m_CacheActivityType == (int)EActivityType.Type_TimeLimit && vTodayNoOpenList.Count > 0)
        {
            List<ActivityItem> ActivityItemList = new List<ActivityItem>();
            for (int i = 0; i < vTodayNoOpenList.Count; i++)
            {
                GameObject go = NGUITools.GetChild(m_ActivityItemGridTran, ItemHideRoot, m_ActivityItemObj);
                ActivityItem item = CheckAndAddComp<ActivityItem>(go);
                item.InitItem(vTodayNoOpenList[i], (int)ActivityItem.EItemType.EIT_TODAY_NO_OPEN);
                UIEventListener.Get(item.gameObject).onClick = ShowBtnOnClick;
                ActivityItemList.Add(item);
            }
            ActivityItemList.Sort((ActivityItem x, ActivityItem y) =>
            {
                return x.SortTime - y.SortTime;
            });
            for (int i = 0; i < ActivityItemList.Count; i++)
            {
                var mChild = ActivityItemList[i].gameObject;
                UIChecker.SetParent(mChild, m_ActivityItemGrid.gameObject);
                mChild.layer = m_ActivityItemGrid.gameObject.layer;
            }
        }
        if (vDoneList.Count > 0)
        {
            vDoneList.Sort((Tab_ActivityBase x, Tab_ActivityBase y) =>
            {
                return x.SortWeight - y.SortWeight;
            });
            for (int i = 0; i < vDoneList.Count; i++)
            {
                InitItem(vDoneList[i], (int)ActivityItem.EItemType.EIT_DONE);
            }
        }
        if (vNoOpenList.Count > 0)
        {
            // This block is sorted by join requirement instead of SortWeight; see
            // NoOpenActivityCompare.
            vNoOpenList.Sort(NoOpenActivityCompare);
            for (int i = 0; i < vNoOpenList.Count; i++)
            {
                InitItem(vNoOpenList[i], (int)ActivityItem.EItemType.EIT_TODAY_NO_OPEN);
            }
        }

        if (vShowNoOpendList.Count > 0)
        {
            vShowNoOpendList.Sort((Tab_ActivityBase x, Tab_ActivityBase y) =>
            {
                return x.SortWeight - y.SortWeight;
            });
            for (int i = 0; i < vShowNoOpendList.Count; i++)
            {
                // Only entries whose InitLogic is below 7, the Type_FindReward value, get a row.
                // The others stay in the list without being drawn.
                if (vShowNoOpendList[i].InitLogic < (int)ActivityUILogic.EActivityType.Type_FindReward)
                {
                    GameObject go = NGUITools.GetChild(m_ActivityItemGridTran, ItemHideRoot, m_ActivityItemObj);
                    ActivityItem item = CheckAndAddComp<ActivityItem>(go);
                    item.InitItem(vShowNoOpendList[i], (int)ActivityItem.EItemType.EIT_NO_OPEN);
                    UIEventListener.Get(item.gameObject).onClick = ShowBtnOnClick;
                }
            }
        }

        // Highlights whatever is child 0 of the grid and publishes its data. If the grid is empty,
        // m_CurAcItem keeps its previous value.
        if (m_ActivityItemGridTran.childCount > 0)
        {
            GameObject go = m_ActivityItemGridTran.GetChild(0).gameObject;
            ActivityItem item = ComponentFactory.Inst.GetComponent<ActivityItem>(go);
            if (item != null)
            {
                m_CurAcItem = item;
                m_CurAcItem.SetSelectTrue();
                GameManager.gameManager.PlayerDataPool.SelectActivityItem = m_CurAcItem.ItemData;
            }
        }
        m_ActivityItemGrid.Reposition();
        m_ItemScrollView.ResetPosition();
    }

    /// <summary>
    /// Takes a row from the pool into the grid, fills it with the data and group type, and routes
    /// its click to ShowBtnOnClick.
    /// </summary>
    private void InitItem(Tab_ActivityBase vData, int nType)
    {
        GameObject go = NGUITools.GetChild(m_ActivityItemGrid.gameObject, ItemHideRoot, m_ActivityItemObj);
        ActivityItem item = CheckAndAddComp<ActivityItem>(go);
        item.InitItem(vData, nType);
        UIEventListener.Get(item.gameObject).onClick = ShowBtnOnClick;
    }

    /// <summary>
    /// Returns true when the activity's end time has passed. With a PrepareTime set, only the first
    /// end time is checked, as a fixed time. Otherwise each slot with both an open and an end time
    /// is tested using the row's OpenTimeType, and the result is true only if no tested slot is
    /// still ahead; a row with no such slot counts as past. Example: flags [true, false] give index
    /// 1 and false, while [true, true] or [] give true.
    /// </summary>
    private bool CheckActivityIsPast(Tab_ActivityBase vData)
    {
        if (vData.PrepareTime != -1)
        {
            return TimeCheckHelp.Instance.IsTrigger_BeginTime(ETimeType.EFixedTime, vData.EndTimeList[0]);
        }

        List<bool> vIsFits = new List<bool>();
        int index;
        for (int i = 0; i < vData.OpenTimeList.Count; i++)
        {
            if (vData.OpenTimeList[i] != -1 && vData.EndTimeList[i] != -1)
            {
                /*根据结束时间去判断是否已完成*/
                if (TimeCheckHelp.Instance.IsTrigger_BeginTime((ETimeType)vData.OpenTimeType, vData.EndTimeList[i]))
                {
                    vIsFits.Add(true);
                }
                else
                {
                    vIsFits.Add(false);
                }
            }

        }
        index = -1;
        for (int i = 0; i < vIsFits.Count; i++)
        {
            if (!vIsFits[i])
            {
                index = i;
                break;
            }
        }

        if (index == -1)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Decides whether the activity runs on the current server day, with Sunday remapped to 7 so
    /// that weekdays run from 1 to 7. Every-day rows are always today. Cross-server rows compare
    /// the first open time divided by 10000 with the day from SeverOpenedThreeDay. Other rows match
    /// when any set open time divided by 10000 equals the weekday: an entry of 31230 gives 3 and
    /// matches on Wednesday.
    /// </summary>
    private bool IsTodayActivity(Tab_ActivityBase vData)
    {
        DateTime mDate = ServerTimeHelper.GetCurDateTime();
        int nWeek = (int)(mDate.DayOfWeek == DayOfWeek.Sunday ? DayOfWeek.Sunday + 7 : mDate.DayOfWeek);

        if (vData.OpenTimeType == (int)EFixedType.EFT_EveryDay)
        {
            return true;
        }

        if (vData.OpenTimeType == (int)EFixedType.EFT_CrossServer)
        {
            int weekDay = vData.OpenTimeList[0] / 10000;
            int _nOpenDay, _nEndDay;
            ActivityUtils.SeverOpenedThreeDay(out _nOpenDay, out _nEndDay);
            return _nOpenDay == weekDay;
        }

        for (int i = 0; i < vData.OpenTimeList.Count; i++)
        {
            if (vData.OpenTimeList[i] != -1 && nWeek == (vData.OpenTimeList[i] / 10000))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Sorts each insertable activity, other than ID 50, into the two not-open lists. When
    /// ActivityLimit is false, a time-limited activity running today goes to vTodayNoOpenList, and
    /// anything else goes to vNoOpenList. When ActivityLimit is true, a today activity outside its
    /// time window goes to the today list if it is time-limited, or to the general list otherwise.
    /// A today activity inside its window goes to neither list, and one not running today goes to
    /// vNoOpenList.
    /// </summary>
    public void GetNoOpenList(List<Tab_ActivityBase> vDataList, ref List<Tab_ActivityBase> vNoOpenList, ref List<Tab_ActivityBase> vTodayNoOpenList)
    {
        for (int i = 0; i < vDataList.Count; i++)
        {
            Tab_ActivityBase vData = vDataList[i];
            if (!ActivityUtils.CanInsertActivity(vData) || vData.ID == 50)
                continue;
            bool isToday = IsTodayActivity(vData);
            bool isActivityType2 = vData.ActivityType == (int)ActivityUILogic.EActivityType.Type_TimeLimit;
            if (!ActivityUtils.ActivityLimit(vData))
            {
                if (isActivityType2 && isToday)
                {
                    vTodayNoOpenList.Add(vData);
                }
                else
                {
                    vNoOpenList.Add(vData);
                }
            }
            else
            {
                if (isToday)
                {
                    if (!ActivityUtils.IsActivityTime(vData.ID))
                    {
                        if (isActivityType2)
                        {
                            vTodayNoOpenList.Add(vData);
                        }
                        else
                        {
                            vNoOpenList.Add(vData);
                        }

                    }
                }
                else
                {
                    vNoOpenList.Add(vData);
                }
            }
        }
    }

    /// <summary>
    /// Only permanent rows are considered. When TomorrowActivity returns false, the row stays
    /// permanent while times × ActivityPoint is below TotalPoint, or when TotalPoint or Rounds is
    /// 0; otherwise it is finished. Example with ActivityPoint 10, TotalPoint 50 and Rounds 5:
    /// times 3 gives 30 &lt; 50, so the row is permanent; times 5 gives 50, and since Rounds is not
    /// 0 the row is finished. A true result always keeps the row permanent, added only once.
    /// </summary>
    public void GetPermanentList(List<Tab_ActivityBase> vDataList, ref List<Tab_ActivityBase> vPermanentList, ref List<Tab_ActivityBase> vDoneList)
    {
        for (int i = 0; i < vDataList.Count; i++)
        {
            Tab_ActivityBase vData = vDataList[i];
            if (vData.OpenTimeType == (int)EFixedType.EFT_Permanent)
            {
                int times;
                bool bSuccesss = ActivityUtils.TomorrowActivity(vData, out times);
                if (!bSuccesss)
                {
                    if (vData.TotalPoint != 0 && times * vData.ActivityPoint < vData.TotalPoint)
                    {           //没有完成
                        vPermanentList.Add(vData);
                    }
                    else if (vData.TotalPoint == 0 || vData.Rounds == 0)
                    {        //所有活动都可以参加
                        vPermanentList.Add(vData);
                    }
                    else if (vData.TotalPoint != 0 && times * vData.ActivityPoint >= vData.TotalPoint)
                    {   //活动完成
                        vDoneList.Add(vData);
                    }
                }
                else                                                                //活动项的组队成功逻辑已经判定它能参加活动
                {
                    if (!vPermanentList.Contains(vData))
                        vPermanentList.Add(vData);
                }
            }

        }
    }

    /// <summary>
    /// Runs after the other three grouping calls, because it reads vCanJionList, vNoOpenList and
    /// vTodayNoOpenList to settle overlaps, and it removes from the vTodayNoOpenList field
    /// directly. Entries for which ActivityLimit is false or TomorrowActivity is true are taken
    /// back out of the finished list, overriding GetPermanentList's choice.
    /// </summary>
    private void GetDoneList(List<Tab_ActivityBase> vDataList, ref List<Tab_ActivityBase> vDoneList)
    {
        for (int i = 0; i < vDataList.Count; i++)
        {
            Tab_ActivityBase vData = vDataList[i];
            // ID 56 counts as finished only when the FuLiDaTing data is not empty and
            // ActivityUtils reports it done. It never reaches the checks below.
            if (vData.ID == 56)
            {
                if (GameManager.gameManager.PlayerDataPool.FuLiDaTing.FuLiDataList.Count > 0 && ActivityUtils.IsFuLiDaTingActivityDone())
                {
                    if (!vDoneList.Contains(vData))
                        vDoneList.Add(vData);
                }
                continue;
            }
            bool tACritt = ActivityUtils.ActivityLimit(vData);
            int times;
            bool bSuccesss = ActivityUtils.TomorrowActivity(vData, out times);
            if (tACritt && !bSuccesss)
            {
                // Once the points are reached, the entry leaves the later-today list and becomes
                // finished. If it is also joinable, it is taken back out, so joinable wins.
                if (vData.TotalPoint != 0 && vData.Rounds != 0 && times * vData.ActivityPoint >= vData.TotalPoint)
                {
                    vTodayNoOpenList.Remove(vData);
                    if (!vDoneList.Contains(vData))
                    {
                        vDoneList.Add(vData);
                    }
                    if (vCanJionList.Contains(vData))
                    {
                        vDoneList.Remove(vData);
                    }
                }

                else if (vData.Rounds != 0 && times >= vData.Rounds)
                {
                    if (!vDoneList.Contains(vData))
                    {
                        vDoneList.Add(vData);
                    }
                }
                else
                {
                    // When neither limit is reached, the entry is finished if any set end time has
                    // already passed. isCommonple ends true as soon as one flag is true, so
                    // [false, true] counts as ended and [false, false] does not. An ended entry
                    // that is already in a not-open list or in the joinable list is kept out of
                    // the finished list.
                    List<bool> vIsFits = new List<bool>();
                    for (int j = 0; j < vData.EndTimeList.Count; j++)
                    {
                        if (vData.EndTimeList[j] != -1)
                        {
                            /*根据结束时间去判断是否已完成*/
                            if (TimeCheckHelp.Instance.IsTrigger_BeginTime((ETimeType)vData.OpenTimeType, vData.EndTimeList[j]))
                            {
                                vIsFits.Add(true);
                            }
                            else
                            {
                                vIsFits.Add(false);
                            }
                        }
                    }

                    bool isCommonple = false;
                    for (int j = 0; j < vIsFits.Count; j++)
                    {
                        if (vIsFits[j])
                        {
                            {
                                isCommonple = true;
                                break;
                            }
                        }
                        isCommonple = false;
                    }
                    if (isCommonple)
                    {
                        if (vNoOpenList.Contains(vData) || vTodayNoOpenList.Contains(vData))
                        {
                            vDoneList.Remove(vData);
                        }
                        else
                        {
                            if (!vDoneList.Contains(vData))
                                vDoneList.Add(vData);
                        }

                        if (vCanJionList.Contains(vData))
                        {
                            vDoneList.Remove(vData);
                        }
                    }
                }
            }
            else
            {
                vDoneList.Remove(vData);
            }
        }
    }
    /// <summary>
    /// True when the stored EMD_ServerBoxTime is non-zero and the five o'clock daily refresh check
    /// returns a different value. A stored value of 0 always gives false.
    /// </summary>
    bool IsAcrissDay()
    {
        int lastTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ServerBoxTime);
        int lastDay = TimeCheckHelp.CheckRefreshTime(lastTime, ERefreshType.DailyAtFive);
        if (lastDay != lastTime && lastTime != 0)
            return true;
        return false;
    }
    /// <summary>
    /// EMD_DailyVitatly packs two values: value / 1000 is a stored time and value % 1000 is the
    /// points. For example, 4567891 gives time 4567 and 891 points. When the refresh check returns
    /// something other than a non-zero stored time, every display shows 0. Otherwise the points are
    /// divided by the RewardPoint of the last and largest reward, so 60 points against 120 gives
    /// 0.5 on both bars and on the material. The reward slots are refreshed in either case.
    /// </summary>
    private void UpdateActivityNum()
    {
        int nQuestValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailyVitatly);
        DateTime mDate = ServerTimeHelper.GetCurDateTime();
        int lastTime = nQuestValue / 1000;
        int lastDay = TimeCheckHelp.CheckRefreshTime(lastTime, ERefreshType.DailyAtFive);
        if (lastDay != lastTime && lastTime != 0)
        {
            m_ActivityLabel.text = "0";
            m_ActivityMat.SetFloat(ShaderProp.Value, 0);
            m_ActivityPercent.fillAmount = 0;
            m_SpriteBar.fillAmount = 0;
            m_ActivityValue = 0;
        }
        else
        {
            List<Tab_ActivityPoint> vActivityGiftDatas = GetActivityGiftData();
            float nPercent = 0;
            // With no reward rows the fraction stays 0, so no division takes place.
            if (vActivityGiftDatas.Count > 0)
            {
                nPercent = (float)(nQuestValue % 1000) / (float)vActivityGiftDatas[vActivityGiftDatas.Count - 1].RewardPoint;
            }

            m_ActivityLabel.text = (nQuestValue % 1000).ToString();
            m_ActivityValue = nQuestValue % 1000;
            if (nPercent <= 0)
                nPercent = 0;
            m_Percent = nPercent;
            m_ActivityPercent.fillAmount = m_Percent;
            m_ActivityMat.SetFloat(ShaderProp.Value, m_Percent);
            m_SpriteBar.fillAmount = m_Percent;
            m_ActivityPercent.SetDirty();
        }
        InitActivityGift();
    }

    /// <summary>
    /// Walks the sorted reward rows and fills gift slots by child position. index advances only
    /// when the reward's item row exists, so a missing item shifts later rewards into earlier
    /// slots. Each slot's state is read from the EMD_ActivityGift_n value picked by the slot's own
    /// "_n" name suffix, and that value is packed as time × 100 + flag.
    /// </summary>
    private void InitActivityGift()
    {
        List<Tab_ActivityPoint> vActivityGiftDatas = GetActivityGiftData();
        if (vActivityGiftDatas.Count > 0)
        {
            int index = 0;
            Transform anctivityGiftTran = m_GiftParent.transform;
            for (int i = 0; i < vActivityGiftDatas.Count; i++)
            {
                Tab_ActivityPoint vData = vActivityGiftDatas[i];
                Transform tran = anctivityGiftTran.GetChild(index);
                Transform label = tran.Find("Label");
                if (label != null)
                {
                    UIManager.SetLabel(label.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(2000011, vData.RewardPoint));
                }

                Tab_CommonItem vTab_ComItemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(vData.RewardID);
                if (vTab_ComItemData != null)
                {
                    CItem vTemCItem = new CItem();
                    vTemCItem.ItemId = vTab_ComItemData.Id;
                    UIItemCtrl uiItemCtrl = CheckAndAddComp<UIItemCtrl>(tran.gameObject);
                    if (uiItemCtrl.IsInited)
                    {
                        uiItemCtrl.ChangeItem(vTemCItem, m_activityItemCtrlBitNum);
                    }
                    uiItemCtrl.ClearQualityEffect();
                    UIEventListener.Get(tran.gameObject).onClick = GiftItemBtnOnClick;
                    // Slot names must contain "_" followed by an integer, or the split and
                    // int.Parse throw. Suffixes outside 1 to 5 leave _nGift at 0.
                    int vIndex = int.Parse(tran.transform.name.Split('_')[1]);
                    int _nGift = 0;
                    switch (vIndex)
                    {
                        case 1: _nGift = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ActivityGift_1);
                            break;
                        case 2: _nGift = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ActivityGift_2);
                            break;
                        case 3: _nGift = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ActivityGift_3);
                            break;
                        case 4: _nGift = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ActivityGift_4);
                            break;
                        case 5: _nGift = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ActivityGift_5);
                            break;
                        default:
                            break;

                    }

                    GameObject vcommonEffect = tran.transform.Find("CommonEffect").gameObject;

                    // Example: _nGift 1234501 splits into time 12345 and flag 1. A stale non-zero
                    // time, or any flag other than 1, means unclaimed: the Mark is hidden, and the
                    // glow effect is recreated once the points reach the threshold. Only a
                    // current-day flag of 1 shows the Mark. A value of 0 falls to the flag test,
                    // and 0 % 100 is not 1.
                    int _nLastTime = _nGift / 100;
                    int vLastDay = TimeCheckHelp.CheckRefreshTime(_nLastTime, ERefreshType.DailyAtFive);

                    if (_nGift != 0 && (_nGift / 100) != vLastDay)
                    {
                        tran.transform.Find("Mark").gameObject.SetActive(false);
                        if (m_ActivityValue >= vData.RewardPoint)
                        {
                            NGUITools.DestroyChildren(vcommonEffect.transform);
                            NGUITools.AddChild(vcommonEffect, m_commonEffectPrefab);
                        }
                    }
                    else if (_nGift % 100 != 1)
                    {
                        tran.transform.Find("Mark").gameObject.SetActive(false);
                        if (m_ActivityValue >= vData.RewardPoint)
                        {
                            NGUITools.DestroyChildren(vcommonEffect.transform);
                            NGUITools.AddChild(vcommonEffect, m_commonEffectPrefab);
                        }
                    }
                    else
                    {
                        tran.transform.Find("Mark").gameObject.SetActive(true);
                    }
                    index++;
                }
            }
        }
    }

    /// <summary>
    /// Picks the reward rows whose ID divided by 10 equals the EMD_ActivityValueLvl mission value,
    /// so level 2 selects IDs 20 to 29. They are ordered by ascending RewardPoint, which makes the
    /// last entry the bar's full mark.
    /// </summary>
    private List<Tab_ActivityPoint> GetActivityGiftData()
    {
        List<Tab_ActivityPoint> vActivityGiftDatas = new List<Tab_ActivityPoint>();
        int nRefreshDays = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ActivityValueLvl);
        List<Tab_ActivityPoint> vDatas = DataInstance<Tab_ActivityPoint>.Instance.ListData;
        for (int i = 0; i < vDatas.Count; i++)
        {
            Tab_ActivityPoint vData = vDatas[i];
            if (vData.ID / 10 == nRefreshDays)
            {
                vActivityGiftDatas.Add(vData);
            }
        }
        vActivityGiftDatas.Sort((Tab_ActivityPoint left, Tab_ActivityPoint right) => { return left.RewardPoint - right.RewardPoint; });
        return vActivityGiftDatas;
    }

    /// <summary>
    /// The slot's "_n" suffix indexes the sorted reward list one-based, so slot names must follow
    /// RewardPoint order, and a suffix beyond the list throws. With enough points, a stale or
    /// unclaimed state marks the slot, clears its glow and sends CG_CheckActivityNum with the slot
    /// number; with too few points nothing happens. A slot already claimed today shows the reward
    /// item's tips instead.
    /// </summary>
    private void GiftItemBtnOnClick(GameObject vGo)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        int index = int.Parse(vGo.transform.name.Split('_')[1]);
        Tab_ActivityPoint vData = GetActivityGiftData()[index - 1];
        if (vData != null)
        {
            int _nGift = 0;
            switch (index)
            {
                case 1: _nGift = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ActivityGift_1);
                    break;
                case 2: _nGift = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ActivityGift_2);
                    break;
                case 3: _nGift = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ActivityGift_3);
                    break;
                case 4: _nGift = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ActivityGift_4);
                    break;
                case 5: _nGift = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ActivityGift_5);
                    break;
                default:
                    break;

            }
            int _nLastTime = _nGift / 100;
            int vLastDay = TimeCheckHelp.CheckRefreshTime(_nLastTime, ERefreshType.DailyAtFive);
            if (_nGift != 0 && _nLastTime != vLastDay)
            {
                if (m_ActivityValue >= vData.RewardPoint)
                {
                    vGo.transform.Find("Mark").gameObject.SetActive(true);
                    GameObject vcommonEffect = vGo.transform.Find("CommonEffect").gameObject;
                    if (vcommonEffect == null) return;
                    Transform vCommonTran = vcommonEffect.transform;
                    if (vCommonTran == null) return;
                    NGUITools.DestroyChildren(vCommonTran);

                    CG_CheckActivityNum temp = new CG_CheckActivityNum();
                    temp.Type = index;
                    NetworkSystem.Instance.SendMessage(temp);
                }
            }
            else if (_nGift % 100 != 1)
            {
                if (m_ActivityValue >= vData.RewardPoint)
                {
                    vGo.transform.Find("Mark").gameObject.SetActive(true);
                    GameObject vcommonEffect = vGo.transform.Find("CommonEffect").gameObject;
                    if (vcommonEffect == null) return;
                    Transform vCommonTran = vcommonEffect.transform;
                    if (vCommonTran == null) return;
                    NGUITools.DestroyChildren(vCommonTran);

                    CG_CheckActivityNum temp = new CG_CheckActivityNum();
                    temp.Type = index;
                    NetworkSystem.Instance.SendMessage(temp);
                }
            }
            else
            {
                CItem vTemCItem = new CItem();
                vTemCItem.ItemId = vData.RewardID;
                vTemCItem.ItemGuid = -1;
                bool bIsFlip = true;
                // The tip is anchored at the slot's inner edge, in the first UIRoot's space. On
                // the right half (x > 0) it moves left by half the width and is not flipped;
                // otherwise it moves right and is flipped. Example: width 80 at x 200 gives x 160.
                // The y position is raised by half the height.
                Vector3 mPos = UIRoot.list[0].transform.InverseTransformPoint(vGo.transform.position);
                if (mPos.x > 0)
                {
                    mPos.x = mPos.x - vGo.GetComponent<UIWidget>().width / 2;
                    bIsFlip = false;
                }
                else
                {
                    mPos.x = mPos.x + vGo.GetComponent<UIWidget>().width / 2;
                }
                mPos.y = mPos.y + vGo.GetComponent<UIWidget>().height / 2;
                Singleton<TipsManager>.Instance.ShowCommonItemTips(vTemCItem, bIsFlip, mPos);
            }
        }
    }

    /// <summary>
    /// Asks for a red-dot recheck, moves BasicUI back to the origin when it exists, then closes
    /// this panel.
    /// </summary>
    public void CloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
        if (UIManager.GetUIByUIInfo(UIInfo.BasicUI) != null)
            UIManager.GetUIByUIInfo(UIInfo.BasicUI).transform.localPosition = new Vector3(0, 0, 0);
        UIManager.CloseUI(UIInfo.ActivityUI);
    }

    public void ShowWeekPlanUI()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(UIInfo.TotalVitaliBreakUI);
    }

    /// <summary>
    /// Opens the step reward panel only while EMD_ActivityValueLvl is below 3; at 3 or more, a tip
    /// is shown instead.
    /// </summary>
    public void StepRewardBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ActivityValueLvl) >= 3)
        {
            MessageTipManager.ShowTips(1802);
        }
        else
        {
            UIManager.ShowUI(UIInfo.ActivityStep);
        }
    }

    /// <summary>
    /// The avatar dot is shown when the avatar data can either level up or unlock.
    /// </summary>
    private void CheckAvatarRedPoint()
    {
        bool isOpen = GameManager.gameManager.PlayerDataPool.ActivityAvatarData.CanLevelUp() || GameManager.gameManager.PlayerDataPool.ActivityAvatarData.CanUnLock();
        m_AvatarRedPoint.SetActive(isOpen);
    }

    private void AfterAvatarLevelUp()
    {
        CheckAvatarRedPoint();
    }

    public void ShowActivityAvatarUI()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(UIInfo.ActivityAvataUI);
        CheckAvatarRedPoint();
    }

    /// <summary>
    /// Blocked while the EFI_BuyTime bit of FunctionOpen is clear. In that case the function row's
    /// locked tip is shown if the row exists, and the panel stays closed either way.
    /// </summary>
    public void AddOCBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)ESpeFunctionIndex.EFI_BuyTime))
        {
            Tab_FunctionBase vData = DataInstance<Tab_FunctionBase>.Instance.GetDataById((int)ESpeFunctionIndex.EFI_BuyTime);
            if (vData != null)
            {
                MessageTipManager.ShowTips(vData.LockedTipsID);
            }
            return;
        }
        UIManager.ShowUI(UIInfo.ActivityOCUI);
    }

    /// <summary>
    /// Formats OCMinutes as two zero-padded fields split by 60, so 125 gives "02:05" and 59 gives
    /// "00:59". The builder comes from MyStrBuilder's pool and is returned to it, so it must not be
    /// used after Recycle.
    /// </summary>
    public void UpdateOCTime()
    {
        int remain = GameManager.Instance.PlayerDataPool.OCMinutes;
        int min = remain / 60;
        int sec = remain % 60;
        StringBuilder sb = MyStrBuilder.Get();
        if (min < 10) sb.Append("0");
        sb.Append(min);
        sb.Append(":");
        if (sec < 10) sb.Append("0");
        sb.Append(sec);
        m_lblOCTime.text = sb.ToString();
        MyStrBuilder.Recycle(sb);
    }

    /// <summary>
    /// Level rows need a player level of at least ShowLevel, and realm rows compare the advanced
    /// realm ID with that same ShowLevel field. Any other ShowType yields false.
    /// </summary>
    public bool ActivityCanShow(Tab_ActivityBase vData)
    {
        bool Canshow = false;
        switch (vData.ShowType)
        {
            case (int)EShowType.EST_Level:
                Canshow = GameManager.gameManager.PlayerDataPool.AttrData.Level >= vData.ShowLevel;
                break;

            case (int)EShowType.EST_Realm:
                Canshow = GameManager.gameManager.PlayerDataPool.RealmData.AdvancedData.ID >= vData.ShowLevel;
                break;

            default:
                break;
        }
        return Canshow;
    }

    /// <summary>
    /// Orders by JoinLimitType and then by JoinLimit, both ascending, so (1,30) comes before
    /// (1,40), which comes before (2,10).
    /// </summary>
    public int NoOpenActivityCompare(Tab_ActivityBase x, Tab_ActivityBase y)
    {
        if (x.JoinLimitType == y.JoinLimitType)
        {
            return x.JoinLimit - y.JoinLimit;
        }
        else
        {
            return x.JoinLimitType - y.JoinLimitType;
        }
    }

    /// <summary>
    /// Handles only the daily, festival, time-limited and future tab ids. Any other id, such as the
    /// copy-scene tab's, gets null.
    /// </summary>
    private List<Tab_ActivityBase> GetTempDataList(Tab_ActivityType vData)
    {
        List<Tab_ActivityBase> vDataList = null;
        switch (vData.Id)
        {
            case (int)EActivityType.Type_Daily:
                vDataList = GetFiltDataList(vData.ActiveIDList, (int)EActivityType.Type_Daily);
                break;
            case (int)EActivityType.Type_Festival:
                vDataList = GetFiltDataList(vData.ActiveIDList, (int)EActivityType.Type_Festival);
                break;
            case (int)EActivityType.Type_TimeLimit:
                vDataList = GetFiltDataList(vData.ActiveIDList, (int)EActivityType.Type_TimeLimit);
                break;
            case (int)EActivityType.Type_Future:
                vDataList = GetFutureActivityList();
                break;
        }
        return vDataList;
    }

    /// <summary>
    /// All six lists are cleared first because GetFiltDataList, reached through GetTempDataList,
    /// adds to vShowNoOpendList along the way. The future tab puts its whole list into vNoOpenList.
    /// Other tabs run the four grouping calls in this order, and GetDoneList stays last because it
    /// reconciles against the lists the others filled.
    /// </summary>
    private void UpdateDataList(Tab_ActivityType vData)
    {
        vCanJionList.Clear();
        vPermanentList.Clear();
        vNoOpenList.Clear();
        vDoneList.Clear();
        vTodayNoOpenList.Clear();
        vShowNoOpendList.Clear();
        m_SelectAcItem = null;
        if (vData.Id == (int)EActivityType.Type_Future)
        {
            vNoOpenList.AddRange(GetFutureActivityList());
        }
        else
        {
            List<Tab_ActivityBase> vFileDataList = GetTempDataList(vData);
            ActivityUtils.GetCanJoinList(vFileDataList, ref vCanJionList);
            GetPermanentList(vFileDataList, ref vPermanentList, ref vDoneList);
            GetNoOpenList(vFileDataList, ref vNoOpenList, ref vTodayNoOpenList);
            GetDoneList(vFileDataList, ref vDoneList);
        }

        UpdateActivityItemList();
    }

    /// <summary>
    /// Filters a tab's ids down to displayable rows of type nType. It drops -1 placeholders,
    /// missing rows, rows of other types, and rows that fail the server-day, insert or show checks.
    /// When the EFI_FLDTReward bit is set and FuLiDaTing data exists, FuLiDaTing activities are
    /// dropped; otherwise ID 56 is dropped, and above its ShowLevel it is also added to
    /// vShowNoOpendList. The final switch decides per tab type, and types other than daily,
    /// time-limited and festival keep nothing.
    /// </summary>
    private List<Tab_ActivityBase> GetFiltDataList(List<int> vIdList, int nType)
    {
        List<Tab_ActivityBase> vFillDataList = new List<Tab_ActivityBase>();
        for (int i = 0; i < vIdList.Count; i++)
        {
            if (vIdList[i] == -1)
            {
                continue;
            }
            Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(vIdList[i]);
            if (vData == null || vData.ActivityType != nType)
            {
                continue;
            }

            if (!ActivityUtils.CanJoinAfterSomeDayOpen(vIdList[i]))
                continue;

            if (!ActivityUtils.CanInsertActivity(vData))
                continue;

            if (!ActivityCanShow(vData))
                continue;

            if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)ESpeFunctionIndex.EFI_FLDTReward)
                    && GameManager.gameManager.PlayerDataPool.FuLiDaTing.FuLiDataList.Count > 0)
            {
                if (GameManager.gameManager.PlayerDataPool.FuLiDaTing.IsFuLiDaTingActivity(vIdList[i]))
                    continue;
            }
            else
            {
                if (vData.ID == 56)
                {
                    if (GameManager.gameManager.PlayerDataPool.AttrData.Level > vData.ShowLevel)
                    {
                        vShowNoOpendList.Add(vData);
                        continue;
                    }
                    else
                        continue;
                }
            }
            bool flag = false;
            switch ((EActivityType)nType)
            {
                case EActivityType.Type_Daily:
                    // A certain-day-in-week daily row is kept only while at least one end slot is
                    // still ahead, as reported by CheckActivityIsPast. Every other daily row is
                    // kept.
                    if (vData.OpenTimeType == (int)EFixedType.EFT_CertainDayInWeek)
                    {
                        if (!CheckActivityIsPast(vData))
                            flag = true;
                    }
                    else
                        flag = true;
                    break;
                case EActivityType.Type_TimeLimit:
                    {
                        flag = true;
                        // The true assignment is overwritten at once, so the result comes from
                        // SeverOpenedFixedAct.
                        flag = SeverOpenedFixedAct(vData);
                        break;
                    }
                case EActivityType.Type_Festival:
                    {
                        // Festival rows need a PrepareTime: rows without one stay excluded, and
                        // rows with one are kept once that fixed time has triggered.
                        if (vData.PrepareTime != -1)
                        {
                            flag = TimeCheckHelp.Instance.IsTrigger_BeginTime(ETimeType.EFixedTime, vData.PrepareTime);
                        }
                        break;
                    }
            }
            if (flag)
            {
                vFillDataList.Add(vData);
            }
        }
        return vFillDataList;
    }
    /// <summary>
    /// Returns false only when ActivityUtils.SeverOpenedThreeDay returns false and
    /// ActivityUtils.SeverOpenedFixedAct accepts the row. Every other combination keeps the row.
    /// </summary>
    bool SeverOpenedFixedAct(Tab_ActivityBase vData)
    {
        int _nOpenDay, _nEndDay;
        if (!ActivityUtils.SeverOpenedThreeDay(out _nOpenDay, out _nEndDay))
        {
            if (ActivityUtils.SeverOpenedFixedAct(vData))
                return false;
        }
        return true;
    }
}
