/*
 * Drives the left-side activity menu. It creates one TopLeftGameMenuItem per Tab_TopLeftMenu row,
 * decides on each refresh which rows are visible, lays the visible ones out in two lines sorted by
 * SortId, and keeps their red points current. Events, a 60-second timer and server midnight each
 * request a rebuild, but a request only sets nextUpdateTime one second ahead. Update then runs
 * RealUpdateMinuteExecute, which calls UpdateMenuList before UpdateListBySort, because the layout
 * and SetRedPoint rely on m_RunTimeDataList and m_RunTimeObjList sharing indexes. Red-point checks
 * live in updatelst and RefresnRedPoint runs them one per frame; while the menu is closed it folds
 * the red points of hidden rows into the first child of m_MenuRoot. Opening and closing the menu
 * decide which rows stay in m_RunTimeDataList and tween the others through m_TmpDataList.
 */
using Garrevex;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 活动菜单纯UI逻辑，左侧活动
/// </summary>
public class TopLeftMenuUILogic : ComponentBase
{
    /// <summary>
    /// InitInspector replaces both sizes (width -66, height 70) before Awake registers any event or
    /// builds any layout, so these initial values never reach a position.
    /// </summary>
    int COMMON_WIDTH = 76;
    int COMMON_HEIGHT = 78;

    /// <summary>
    /// Parking spot for items that are not in the current layout. OnCloseMenu treats any item with
    /// x of 1000 or more as parked, so this point must stay well beyond that threshold.
    /// </summary>
    Vector3 m_ClosePos = new Vector3(5000, 5000, 0);

    /// <summary>
    /// Compared with Tab_TopLeftMenu.Type in UpdateMenuList. Rows of type -1 are always shown, rows
    /// of type 0 go through the function-open and per-ID checks, and rows of any other type are
    /// never shown.
    /// </summary>
    enum EMenumType
    {
        Type_Invalid = -1,
        Type_ShowUI,
    }

    GameObject m_MenuRoot;
    GameObject m_MenuGameItem;

    /// <summary>
    /// Orders rows by ascending SortId. For example, SortId 3 against 7 gives -4, so the row with 3
    /// comes first.
    /// </summary>
    public class MenuItemCompare : IComparer<Tab_TopLeftMenu>
    {
        public int Compare(Tab_TopLeftMenu x, Tab_TopLeftMenu y)
        {
            int nCmp;
            nCmp = x.SortId - y.SortId;
            return nCmp;
        }
    }
    /// <summary>
    /// Every menu item that InitMenuItemList created, in table order. Lookups by ID scan this list
    /// linearly and return the first match.
    /// </summary>
    List<TopLeftGameMenuItem> m_GameMenuList;
    /// <summary>
    /// Rows visible in the current layout. UpdateListBySort builds m_RunTimeObjList from it index
    /// by index, and SetRedPoint relies on that pairing.
    /// </summary>
    List<Tab_TopLeftMenu> m_RunTimeDataList;
    /// <summary>
    /// Item objects that run parallel to m_RunTimeDataList. Only UpdateListBySort rebuilds this
    /// list, so after OnCloseMenu shrinks the data list the two can disagree until the next layout.
    /// </summary>
    List<TopLeftGameMenuItem> m_RunTimeObjList;
    /// <summary>
    /// Rows that were visible before the last close but were not kept afterwards. StartTweenEffect
    /// plays OnClose on them at close and OnOpen at the next open.
    /// </summary>
    List<Tab_TopLeftMenu> m_TmpDataList;


    ServerTimeHelper m_ServerTimeHelper;

    /// <summary>
    /// Menu IDs waiting for their first-show tween. UpdateListBySort plays the tween once and then
    /// removes the ID.
    /// </summary>
    List<int> m_FirstOpenItemList;

    /// <summary>
    /// IDs of rows without IsStillShow that received a true red point since the last aggregate
    /// refresh. RefresnRedPoint reads this list and then clears it.
    /// </summary>
    List<int> m_RedPoinList;
    /// <summary>
    /// Set through Event_SetActivityRedPointFlag. While the menu is closed it lights the aggregate
    /// red point; the aggregate step clears it whenever it runs with the menu open.
    /// </summary>
    bool m_ActivityRedPointFlag;

    float m_FixedTime;
    /// <summary>
    /// Time.time of the last accepted CheckUpAndRedPointData call. It limits resort requests to one
    /// per second.
    /// </summary>
    float lastSortTime;
    /// <summary>
    /// Set when the last entry of an updatelst pass ran a check. The next RefresnRedPoint call then
    /// spends its frame on the aggregate red point instead of on a check.
    /// </summary>
    bool refreshTopRightMenu;
    /// <summary>
    /// Earliest Time.time at which the next check may run while no resort is pending. It is set one
    /// second after a pass ends with an active entry.
    /// </summary>
    float nextUpdateRedPointTime;
    /// <summary>
    /// Cursor into updatelst. It advances one entry per frame and goes back to 0 only after a
    /// resort.
    /// </summary>
    int UpdateIdx;
    /// <summary>
    /// The minute timer sets this flag and RealUpdateMinuteExecute clears it. While it is set,
    /// Update keeps requesting a rebuild, and each request does nothing while a rebuild is already
    /// pending.
    /// </summary>
    bool m_IsUpdating;

    /// <summary>
    /// Read through GameManager on every access rather than cached.
    /// </summary>
    private TopRightActivityData TopRightActivityData
    {
        get { return GameManager.gameManager.PlayerDataPool.TopRightActivityData; }
    }

    /// <summary>
    /// Must run first in Awake. It allocates every list the other methods use and takes m_MenuRoot
    /// and m_MenuGameItem from slots 0 and 1 of the AttributeList on this object, so that list
    /// needs at least two entries.
    /// </summary>
    void InitInspector()
    {
        // With a negative width, UpdateListBySort's x = -i * COMMON_WIDTH becomes 66 * i, which
        // places later items further to the right.
        COMMON_WIDTH = -66;
        COMMON_HEIGHT = 70;
        m_GameMenuList = new List<TopLeftGameMenuItem>();
        m_RunTimeDataList = new List<Tab_TopLeftMenu>();
        m_RunTimeObjList = new List<TopLeftGameMenuItem>();
        m_TmpDataList = new List<Tab_TopLeftMenu>();
        m_FirstOpenItemList = new List<int>();
        m_RedPoinList = new List<int>();
        // The menu starts open, so OnOpenMenu does nothing until a close has happened.
        m_IsOpen = true;
        var _comAttrList = gameObject.GetComponent<AttributeList>();
        var _comAttrGameObj = _comAttrList.m_lstGameObj;
        m_MenuRoot = (_comAttrGameObj[0]);
        m_MenuGameItem = (_comAttrGameObj[1]);
    }

    /// <summary>
    /// The order matters. Awake sets up the lists and templates first, then the item objects, then
    /// event registration, the minute timer and a first rebuild request about one second out, then
    /// the time helper, the frame timer and the red-point check list.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        InitMenuItemList();
        OnEnable();
        Start();
        // Only schedules the first rebuild; nothing is laid out during Awake itself.
        UpdateMinuteExecute();
        m_ServerTimeHelper = new ServerTimeHelper();
        CreateUpdateTimer(UpdateTimerType.FRAME);
        // Fills updatelst with the four staggered red-point checks that RefresnRedPoint walks
        // through.
        InitUpdateLst();
    }

    void Start()
    {
        StartCheck();
    }

    /// <summary>
    /// True only in the first 100 ms after server midnight. Several frames can land in that window,
    /// and UpdateMinuteExecute collapses them into one pending rebuild.
    /// </summary>
    bool IsZeroTimeUpdate()
    {
        var date = ServerTimeHelper.GetCurDateTime();
        return date.Hour == 0 && date.Minute == 0 && date.Second == 0 && date.Millisecond < 100;
    }

    /// <summary>
    /// Each frame turns pending triggers into one scheduled rebuild, runs the rebuild once its
    /// second has passed, and advances the red-point queue by one step. Nothing happens before
    /// DataOpt.IsInit.
    /// </summary>
    public override void Update()
    {
        if (!DataOpt.IsInit)
        {
            return;
        }
        // m_IsUpdating comes from the minute timer, IsEventTriggerUpdate comes from events (at
        // most once per second), and IsZeroTimeUpdate covers the midnight window. Each of these
        // only schedules a rebuild.
        if (m_IsUpdating || IsEventTriggerUpdate() || IsZeroTimeUpdate())
        {
            UpdateMinuteExecute();
        }
        // nextUpdateTime is 0 at first and -1 after a rebuild, so only a positive scheduled time
        // can fire. For example, a request at Time.time 10.2 sets 11.2, and the first frame after
        // 11.2 runs the rebuild.
        if (nextUpdateTime > 0 && Time.time > nextUpdateTime)
        {
            RealUpdateMinuteExecute();
        }
        RefresnRedPoint();// 放到update 中 循环刷新红点，以确保红点的准确性
    }

    /// <summary>
    /// Awake calls this directly after the items exist, so the handlers can assume m_GameMenuList
    /// is already filled.
    /// </summary>
    public override void OnEnable()
    {
        // 监听
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnLeftMenuOpen, OnOpenMenu);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnLeftMenuClose, OnCloseMenu);

        // 菜单状态完全更新，除倒时计时类触发逻辑外（性能问题需要跨帧）
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTopRightMenu, OnEventTriggerUpdate);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckAllRedPoint, CheckAllRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowPvpBtn, OnEventTriggerUpdate);
        CEventManager.Instance.RegisterEvent(EEventType.Event_IsOpenKaifu, OnEventTriggerUpdate);

        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckChongZhoRedPoint, CheckChongZhiRedPoint);

        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckAllRedPoint_RightNow, DelayCheckAll);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShowFunctionQiPao, ShowFunctionQiPao);
        // Lays out the current m_RunTimeDataList again without re-checking which rows are visible.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateCommonActivityMenu, UpdateListBySort);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_AddTopRightFirstOpenDataId, UpdateFirstOpenDataList);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SetActivityRedPointFlag, SetActivityRedPointFlag);

        // 只刷新首充、碧空商城
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainThreeRedPoint, RefreshTwoRedPoint);
    }

    /// <summary>
    /// Mirror of OnEnable: each registration must be removed with the same handler. OnDestroy also
    /// routes here.
    /// </summary>
    public override void OnDisable()
    {
        // 监听事件
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnLeftMenuOpen, OnOpenMenu);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnLeftMenuClose, OnCloseMenu);

        // 菜单状态完全更新，除倒时计时类触发逻辑外（性能问题需要跨帧）
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTopRightMenu, OnEventTriggerUpdate);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckAllRedPoint, CheckAllRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowPvpBtn, OnEventTriggerUpdate);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_IsOpenKaifu, OnEventTriggerUpdate);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckChongZhoRedPoint, CheckChongZhiRedPoint);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckAllRedPoint_RightNow, DelayCheckAll);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ShowFunctionQiPao, ShowFunctionQiPao);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateCommonActivityMenu, UpdateListBySort);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_AddTopRightFirstOpenDataId, UpdateFirstOpenDataList);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_SetActivityRedPointFlag, SetActivityRedPointFlag);

        // 只刷新首充、碧空商城
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainThreeRedPoint, RefreshTwoRedPoint);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Does nothing when the menu is already open. Otherwise it rebuilds visibility and layout,
    /// lets the items hidden at the last close tween back in, and requests a red-point resort.
    /// </summary>
    void OnOpenMenu()
    {
        if (m_IsOpen == false)
        {
            m_IsOpen = true;

            UpdateMenuList();
            UpdateListBySort();
            StartTweenEffect(true);
            CheckAllRedPoint();
        }
    }

    /// <summary>
    /// Does nothing when the menu is already closed. Otherwise it keeps only rows marked
    /// IsStillShow that are currently laid out, and sends the rest through their close tween.
    /// </summary>
    void OnCloseMenu()
    {
        if (m_IsOpen == true)
        {
            m_IsOpen = false;
            // 先保留住入场列表
            m_TmpDataList.Clear();
            // A snapshot of what was visible. Rows that stay are removed from it below, which
            // leaves exactly the rows that must tween out.
            m_TmpDataList.AddRange(m_RunTimeDataList);

            m_RunTimeDataList.Clear();
            for (int i = 0; i < m_GameMenuList.Count; ++i)
            {
                TopLeftGameMenuItem _com = m_GameMenuList[i];
                Tab_TopLeftMenu _data = _com.MenuData;
                // An x below 1000 means the item is in the layout rather than parked at
                // m_ClosePos. A parked item stays hidden even if its row has IsStillShow.
                if (_data.IsStillShow && _com.transform.localPosition.x < 1000)
                {
                    TopLeftGameMenuItem _tmpCom = GetTopLeftGameMenuItem(_data.ID);
                    // Contains prevents duplicates when the same row object appears twice in
                    // m_GameMenuList.
                    if (!m_RunTimeDataList.Contains(_data))
                    {
                        m_RunTimeDataList.Add(_data);
                        m_TmpDataList.Remove(_data);
                    }
                }
            }
            // m_RunTimeObjList is not rebuilt here, so only SetRedPoint's ID check stops a stale
            // index from marking the wrong item.
            StartTweenEffect(false);
            CheckAllRedPoint();
        }
    }

    /// <summary>
    /// Plays OnOpen or OnClose on every item named in m_TmpDataList and skips rows whose item
    /// cannot be found. The list is not cleared here, so the open tween reuses the rows collected
    /// at close.
    /// </summary>
    void StartTweenEffect(bool bIsOpen)
    {
        if (bIsOpen)
        {
            if (m_TmpDataList.Count > 0)
            {
                for (int i = 0; i < m_TmpDataList.Count; ++i)
                {
                    TopLeftGameMenuItem _com = GetTopLeftGameMenuItem(m_TmpDataList[i].ID);
                    if (_com != null)
                    {
                        _com.OnOpen();
                    }
                }
            }
        }
        else
        {
            if (m_TmpDataList.Count > 0)
            {
                for (int i = 0; i < m_TmpDataList.Count; ++i)
                {
                    TopLeftGameMenuItem _com = GetTopLeftGameMenuItem(m_TmpDataList[i].ID);
                    if (_com != null)
                    {
                        _com.OnClose();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Maps a function ID to the first menu row with that FunctionBaseID and queues the row's menu
    /// ID for a first-show tween, which plays at the next UpdateListBySort. Unknown function IDs
    /// and repeats are ignored.
    /// </summary>
    void UpdateFirstOpenDataList(int nFuncId)
    {
        int _id = -1;
        for (int i = 0; i < m_GameMenuList.Count; ++i)
        {
            if (m_GameMenuList[i].MenuData.FunctionBaseID == nFuncId)
            {
                _id = m_GameMenuList[i].MenuData.ID;
                break;
            }
        }
        if (_id != -1)
        {
            if (!m_FirstOpenItemList.Contains(_id))
            {
                m_FirstOpenItemList.Add(_id);
            }
        }
    }

    /// <summary>
    /// 初始化所有的左侧菜单
    /// </summary>
    public void InitMenuItemList()
    {
        // Creates one item per table row. Rows 3, 7 and 4 are skipped under Utils.IsTiShenFu, and
        // row 4 under Utils.IsFuncTmpClose. No item exists for a skipped row, so
        // GetTopLeftGameMenuItem returns null for its ID.
        List<Tab_TopLeftMenu> _menuList = DataInstance<Tab_TopLeftMenu>.Instance.ListData;
        for (int i = 0; i < _menuList.Count; ++i)
        {
            Tab_TopLeftMenu _tab = _menuList[i];
            if (Utils.IsTiShenFu() && (_tab.ID == 3 || _tab.ID == 7 || _tab.ID == 4))
            {
                continue;
            }
            //屏蔽过场战功
            if (Utils.IsFuncTmpClose() && (_tab.ID == 4))
            {
                continue;
            }
            // Copies m_MenuGameItem under m_MenuRoot. Each item starts at the local origin and is
            // initialised as open; its final position comes from UpdateListBySort.
            GameObject _gameItemObj = NGUITools.AddChild(m_MenuRoot, m_MenuGameItem, false);
            _gameItemObj.transform.localPosition = Vector3.zero;

            TopLeftGameMenuItem _item = CheckAndAddComp<TopLeftGameMenuItem>(_gameItemObj);
            _item.InitItem(_tab, true);
            if (!m_GameMenuList.Contains(_item))
            {
                m_GameMenuList.Add(_item);
            }
        }
    }

    Tab_TopLeftMenu GetMenuData(int nId)
    {
        if (m_GameMenuList.Count > 0)
        {
            for (int i = 0; i < m_GameMenuList.Count; ++i)
            {
                Tab_TopLeftMenu _tab = m_GameMenuList[i].MenuData;
                if (_tab.ID == nId)
                {
                    return _tab;
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Linear scan that returns the first item with this menu ID. It returns null when none exists,
    /// for example for rows skipped at creation.
    /// </summary>
    TopLeftGameMenuItem GetTopLeftGameMenuItem(int nId)
    {
        if (m_GameMenuList.Count > 0)
        {
            for (int i = 0; i < m_GameMenuList.Count; ++i)
            {
                Tab_TopLeftMenu _tab = m_GameMenuList[i].MenuData;
                if (_tab.ID == nId)
                {
                    return m_GameMenuList[i];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// 刷新开关可以展示的内容
    /// </summary>
    void UpdateMenuList()
    {
        // Rebuilds the visible rows from scratch on each call, in m_GameMenuList order. That order
        // only matters for pairing with m_RunTimeObjList, because UpdateListBySort sorts by SortId
        // when placing items.
        m_RunTimeDataList.Clear();
        if (m_GameMenuList.Count > 0)
        {
            for (int i = 0; i < m_GameMenuList.Count; ++i)
            {
                Tab_TopLeftMenu _menuTab = m_GameMenuList[i].MenuData;
                // Rows of type -1 skip every check and are always shown.
                if (_menuTab.Type == (int)EMenumType.Type_Invalid)
                {
                    // only 金币boss  不检查
                    if (!m_RunTimeDataList.Contains(_menuTab))
                    {
                        m_RunTimeDataList.Add(_menuTab);
                    }
                }
                else if (_menuTab.Type == (int)EMenumType.Type_ShowUI)
                {
                    //检查功能是否开启
                    if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, _menuTab.FunctionBaseID))
                    {
                        // Reached only when the row's FunctionBaseID bit is set in FunctionOpen.
                        // The list was cleared above, so the else branch below runs only when the
                        // same row object was already added earlier in this pass.
                        if (!m_RunTimeDataList.Contains(_menuTab))
                        {
                            // Each listed ID adds a further condition. Any other ID whose function
                            // is open is shown unconditionally.
                            if (_menuTab.ID == 5)
                            {
                                //检查试炼说完以再显示
                                if (TopRightActivityData.IsShowTowerUI() && !m_RunTimeDataList.Contains(_menuTab))
                                {
                                    m_RunTimeDataList.Add(_menuTab);
                                }
                            }
                            else if (_menuTab.ID == 12)
                            {
                                if (isShowSevenDays())
                                {
                                    m_RunTimeDataList.Add(_menuTab);
                                }
                            }
                            else if (_menuTab.ID == 52)
                            {
                                if (ShowShenWangZhanLing())
                                {
                                    m_RunTimeDataList.Add(_menuTab);
                                }
                            }
                            else if (_menuTab.ID == 51)
                            {
                                if (isShowShenWangZhanJia() && !m_RunTimeDataList.Contains(_menuTab))
                                {
                                    m_RunTimeDataList.Add(_menuTab);
                                }
                            }
                            else if (_menuTab.ID == 54)
                            {
                                if (isShowVipHaoli() && !m_RunTimeDataList.Contains(_menuTab))
                                {
                                    m_RunTimeDataList.Add(_menuTab);
                                }
                            }
                            else if (_menuTab.ID == 56)
                            {
                                if (isShowForeverVIP() && !m_RunTimeDataList.Contains(_menuTab))
                                {
                                    m_RunTimeDataList.Add(_menuTab);
                                }
                            }
                            else if (_menuTab.ID == 18)
                            {
                                if (isOpenKaiFuPanel() && !m_RunTimeDataList.Contains(_menuTab))
                                {
                                    m_RunTimeDataList.Add(_menuTab);
                                }
                            }
                            else if (_menuTab.ID == 57)
                            {
                                if (isShowShouChong())
                                {
                                    m_RunTimeDataList.Add(_menuTab);
                                }
                            }
                            else if (_menuTab.ID == 4)
                            {
                                // Row 4 stays shown until UpAndRedPointManager reports that
                                // everything in it has been bought and collected. Row 3 follows
                                // the same pattern with the first-recharge check.
                                if (!GameManager.gameManager.UpAndRedPointManager.HasBiChongAllBuyAndGet())
                                {
                                    m_RunTimeDataList.Add(_menuTab);
                                }
                            }
                            else if (_menuTab.ID == 3)
                            {
                                if (!GameManager.gameManager.UpAndRedPointManager.FirstRechargeHasAllBuyAndGet())
                                {
                                    m_RunTimeDataList.Add(_menuTab);
                                }
                            }
                            else
                            {
                                m_RunTimeDataList.Add(_menuTab);
                            }
                        }
                        else
                        {
                            if (_menuTab.ID == 57 && !isShowShouChong())
                            {
                                m_RunTimeDataList.Remove(_menuTab);
                            }
                            if (_menuTab.ID == 4 && GameManager.gameManager.UpAndRedPointManager.HasBiChongAllBuyAndGet())
                            {
                                m_RunTimeDataList.Remove(_menuTab);
                            }
                            if (_menuTab.ID == 3 && !GameManager.gameManager.UpAndRedPointManager.FirstRechargeHasAllBuyAndGet())
                            {
                                m_RunTimeDataList.Remove(_menuTab);
                            }
                        }
                    }

                    // A separate pass, apart from the function-open branch: rows with
                    // FunctionBaseID -1 are judged here by their ID. The Contains checks on most
                    // IDs stop a row added by the branch above from appearing twice.
                    if (_menuTab.FunctionBaseID == -1)
                    {
                        if (_menuTab.ID == 10)
                        {
                            if (TopRightActivityData.IsShowRechargeMore() && !m_RunTimeDataList.Contains(_menuTab))
                            {
                                m_RunTimeDataList.Add(_menuTab);
                            }
                        }
                        else if (_menuTab.ID == 18)
                        {
                            if (isOpenKaiFuPanel() && !m_RunTimeDataList.Contains(_menuTab))
                            {
                                m_RunTimeDataList.Add(_menuTab);
                            }
                        }
                        else if (_menuTab.ID == 20)
                        {
                            // Row 20 needs the EMD_SevenGifts mission value to differ from 127 and
                            // function bit 162 to be open.
                            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_SevenGifts) != 127
                                && BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 162)
                                 && !m_RunTimeDataList.Contains(_menuTab))
                            {
                                m_RunTimeDataList.Add(_menuTab);
                            }
                        }
                        else if (_menuTab.ID == 21)
                        {
                            if (isYSDK() && !m_RunTimeDataList.Contains(_menuTab))
                            {
                                m_RunTimeDataList.Add(_menuTab);
                            }
                        }
                        else if (_menuTab.ID == 22)
                        {
                            if (ActivityUtils.IsOpenOtherWorldFunc() && !m_RunTimeDataList.Contains(_menuTab))
                            {
                                m_RunTimeDataList.Add(_menuTab);
                            }
                        }
                        else if (_menuTab.ID == 23)
                        {
                            if (IsOppoChannel() && !m_RunTimeDataList.Contains(_menuTab))
                            {
                                m_RunTimeDataList.Add(_menuTab);
                            }
                        }
                        else if (_menuTab.ID == 25)
                        {
                            // Row 25 is always shown.
                            if (!m_RunTimeDataList.Contains(_menuTab))
                            {
                                m_RunTimeDataList.Add(_menuTab);
                            }
                        }
                        else if (_menuTab.ID == 50)
                        {
                            // Row 50 needs player level 100 or more: level 99 hides it and level
                            // 100 shows it.
                            if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 100)
                            {
                                m_RunTimeDataList.Add(_menuTab);
                            }
                        }
                        else if (_menuTab.ID == 27)
                        {
                            //屏蔽对应版本徒神福活动
                            if (!GfxLogicBrige.Instance.IsTiShenFu())
                            {
                                m_RunTimeDataList.Add(_menuTab);
                            }
                        }
                        else if (_menuTab.ID == 54)
                        {
                            if (isShowVipHaoli() && !m_RunTimeDataList.Contains(_menuTab))
                            {
                                m_RunTimeDataList.Add(_menuTab);
                            }
                        }
                        else if (_menuTab.ID == 56)
                        {
                            if (isShowForeverVIP() && !m_RunTimeDataList.Contains(_menuTab))
                            {
                                m_RunTimeDataList.Add(_menuTab);
                            }
                        }
                        else
                        {
                            if (!m_RunTimeDataList.Contains(_menuTab))
                            {
                                m_RunTimeDataList.Add(_menuTab);
                            }
                        }
                    }
                }
            }
        }
    }


    /// <summary>
    /// 当前是否第三方平台
    /// </summary>
    bool isYSDK()
    {
        // Compares the channel id from ChanConnector with a fixed string. Any other value gives
        // false.
        var channelId = ChanConnector.GetChannelId();
        return channelId.Equals("1210");
    }

    /// <summary>
    /// Checks nothing by itself. It requests a resort of updatelst, which CheckUpAndRedPointData
    /// limits to once per second.
    /// </summary>
    void CheckAllRedPoint()
    {
        CheckUpAndRedPointData();
    }

    /// <summary>
    /// Registers four staggered checks. Each closure writes one menu ID's red point through
    /// SetRedPoint, for IDs 3, 7, 62 and 4.
    /// </summary>
    private void InitUpdateLst()
    {
        updatelst.Add(new RedPointUpdate(() =>
        {
            SetRedPoint(3, GameManager.gameManager.UpAndRedPointManager.CheckShouChongRedPoint() || GameManager.gameManager.PlayerDataPool.LogInFirstRechargeRedPoint );
        }, "CheckShangChengTabRedPoint"));
        updatelst.Add(new RedPointUpdate(() =>
        {
            SetRedPoint(7, CheckTreasureRadPoint());
        }, "CheckTreasureRadPoint"));
        updatelst.Add(new RedPointUpdate(() =>
        {
            SetRedPoint(62, CheckBaiWanHaoLiRedPoint());
        }, "CheckBaiWanHaoLiRedPoint"));
        updatelst.Add(new RedPointUpdate(() =>
        {
            SetRedPoint(4, BiChongRedPoint());
        }, "BiChongRedPoint"));
    }

    /// <summary>
    /// Calls within one second of the last accepted call are dropped. An accepted call sets
    /// NeedSortUpdateLst, which RefresnRedPoint acts on once its cursor reaches the end of
    /// updatelst.
    /// </summary>
    public void CheckUpAndRedPointData()
    {
        if (Time.time - lastSortTime > 1)
        {
            lastSortTime = Time.time;
            NeedSortUpdateLst = true;
        }
    }

    /// <summary>
    /// Orders the entries by descending UpdateTime. It then schedules every idle entry by setting
    /// UpdateTime a random 1 to 3 seconds ahead and setting needUpdate. RefresnRedPoint runs
    /// entries by needUpdate alone, so the random times only shape the order of the next sort.
    /// </summary>
    private void ReSortUpdatelst()
    {
        updatelst.Sort(sortFunc);

        for (int i = 0; i < updatelst.Count; i++)
        {
            RedPointUpdate obj = updatelst[i];
            if (obj.needUpdate == false)
            {
                obj.UpdateTime = Time.time + UnityEngine.Random.Range(1f, 3f);
                obj.needUpdate = true;
            }
        }

        NeedSortUpdateLst = false;
    }

    /// <summary>
    /// Sorts by descending UpdateTime, so the later entry comes first. For example, times 5.0 and
    /// 3.2 give -1, which puts the 5.0 entry ahead. Equal times return 1 in either order, and a
    /// null on either side returns 0.
    /// </summary>
    int sortFunc(RedPointUpdate rq1, RedPointUpdate rq2)
    {
        if (rq1 != null && rq2 != null)
        {
            if ((rq1.UpdateTime > rq2.UpdateTime))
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
    /// Runs every frame from Update. Each call does at most one of two things: apply the aggregate
    /// red point, or run one updatelst entry.
    /// </summary>
    private void RefresnRedPoint()
    {
        // 数据没有初始完成，不刷新
        if (!GameManager.IsFinishReadTables)
        {
            return;
        }
        // Aggregate step. While the menu is closed, the first child of m_MenuRoot shows a red
        // point if any row without IsStillShow reported one or the activity flag is set. While the
        // menu is open, that red point is cleared along with the flag. m_RedPoinList is then
        // emptied so the next pass collects afresh.
        if (refreshTopRightMenu)
        {
            if (!m_IsOpen)
            {
                if (m_RedPoinList.Count > 0 || m_ActivityRedPointFlag)
                {
                    SetSpecialRedPoint(true);
                }
                else
                {
                    SetSpecialRedPoint(false);
                }
            }
            else
            {
                m_ActivityRedPointFlag = false;
                SetSpecialRedPoint(false);
            }
            m_RedPoinList.Clear();
            refreshTopRightMenu = false;
            return;
        }

        // When no resort is pending, nothing runs before nextUpdateRedPointTime.
        if (!NeedSortUpdateLst && (Time.time < nextUpdateRedPointTime))
        {
            return;
        }

        bool bNeedRefreshMenu = false;

        // Runs one entry per frame. Idle entries are skipped but still use up a frame. For
        // example, with four entries after a resort, the checks run on four successive frames.
        if (UpdateIdx < updatelst.Count)
        {
            RedPointUpdate _obj = updatelst[this.UpdateIdx];
            if (_obj.needUpdate)
            {
                _obj.func();
                _obj.UpdateTime = Time.time;
                _obj.needUpdate = false;
                bNeedRefreshMenu = true;
            }

            UpdateIdx++;
        }

        // End of a pass. If this frame's entry ran, the next frame applies the aggregate red point
        // and further checks wait one second. A pending resort restarts the cursor at 0.
        if (UpdateIdx >= updatelst.Count)
        {
            if (bNeedRefreshMenu)
            {
                refreshTopRightMenu = true;
                nextUpdateRedPointTime = Time.time + 1;
            }

            if (NeedSortUpdateLst)
            {
                ReSortUpdatelst();
                UpdateIdx = 0;
            }
        }
    }

    /// <summary>
    /// Skips the staggered queue and updates menus 3 and 4 at once, using the same expressions as
    /// their updatelst entries.
    /// </summary>
    void RefreshTwoRedPoint()
    {
        SetRedPoint(3, GameManager.gameManager.UpAndRedPointManager.CheckShouChongRedPoint() || GameManager.gameManager.PlayerDataPool.LogInFirstRechargeRedPoint );
        SetRedPoint(4, BiChongRedPoint());
    }

    /// <summary>
    /// Requests the same throttled resort as CheckAllRedPoint.
    /// </summary>
    void DelayCheckAll()
    {
        CheckUpAndRedPointData();
    }

    /// <summary>
    /// Targets the first child of m_MenuRoot and adds a TopLeftGameMenuItem to it if missing, so
    /// m_MenuRoot must have at least one child.
    /// </summary>
    void SetSpecialRedPoint(bool bFlag)
    {
        TopLeftGameMenuItem _com = CheckAndAddComp<TopLeftGameMenuItem>(m_MenuRoot.transform.GetChild(0).gameObject);
        if (bFlag)
        {
            _com.SetRedPointTrue();
        }
        else
        {
            _com.SetRedPointFalse();
        }
    }

    /// <summary>
    /// 设置红点
    /// </summary>
    void SetRedPoint(int nTopRightMenuId, bool bFlag)
    {
        // Unknown IDs are ignored. A row without IsStillShow records a true flag in m_RedPoinList
        // for the aggregate red point, whether or not the row is visible.
        Tab_TopLeftMenu _tab = DataInstance<Tab_TopLeftMenu>.Instance.GetDataById(nTopRightMenuId);
        if (_tab == null)
        {
            return;
        }

        // 找到所有的红点
        if (_tab.IsStillShow == false)
        {
            if (bFlag == true && !m_RedPoinList.Contains(nTopRightMenuId))
            {
                m_RedPoinList.Add(nTopRightMenuId);
            }
        }

        // 关闭状态并且自身需要刷新
        if (m_RunTimeDataList.Contains(_tab))
        {
            // Finds the item by the row's index in m_RunTimeDataList, using the pairing that
            // UpdateListBySort builds. The ID check below skips the write when the pairing is
            // stale, as after OnCloseMenu; an index outside m_RunTimeObjList logs an error
            // instead.
            int _index = m_RunTimeDataList.IndexOf(_tab);
            if (_index >= 0 && _index < m_RunTimeObjList.Count)
            {
                var _com = m_RunTimeObjList[_index];
                if (_com.MenuData.ID == nTopRightMenuId)
                {
                    if (bFlag)
                    {
                        _com.SetRedPointTrue();
                    }
                    else
                    {
                        _com.SetRedPointFalse();
                    }
                }
            }
            else
            {
                LogModule.ErrorLog("m_RunTimeObjList And m_RunTimeDataList Not Match");
            }
        }
    }

    /// <summary>
    /// Starts true, and any failing rule clears it. A prerequisite gift (LastGiftId) must appear in
    /// FirstRechargeData when its table row exists. Level and VIP must reach the minimum limits and
    /// stay below the Max bounds, and -1 turns off any bound. For example, ShowLevelLimit 50 with
    /// ShowLevelLimitMax 80 shows the item for levels 50 to 79.
    /// </summary>
    private bool CanShowItemByLvl(Tab_RMB vCurRMB)
    {
        bool bFlag = true;
        if (vCurRMB.LastGiftId != -1)
        {
            Tab_RMB _LastRMBTab = DataInstance<Tab_RMB>.Instance.GetDataById(vCurRMB.LastGiftId);
            if (_LastRMBTab != null)
            {
                int nIndex = GameManager.gameManager.PlayerDataPool.FirstRechargeData.FindIndex(a => a.RMBID == _LastRMBTab.ID);
                if (nIndex < 0)
                {
                    bFlag = false;
                }
            }
        }

        if (vCurRMB.ShowLevelLimit > GameManager.gameManager.PlayerDataPool.AttrData.Level && vCurRMB.ShowLevelLimit != -1)
        {
            bFlag = false;
        }
        if (vCurRMB.ShowVipLimit > GameManager.gameManager.PlayerDataPool.VipLvl && vCurRMB.ShowVipLimit != -1)
        {
            bFlag = false;
        }

        if (vCurRMB.ShowLevelLimitMax <= GameManager.gameManager.PlayerDataPool.AttrData.Level && vCurRMB.ShowLevelLimitMax != -1)
        {
            bFlag = false;
        }
        if (vCurRMB.ShowVipLimitMax <= GameManager.gameManager.PlayerDataPool.VipLvl && vCurRMB.ShowVipLimitMax != -1)
        {
            bFlag = false;
        }

        return bFlag;
    }

    /// <summary>
    /// Two stages: first the OnSaleTime and OffSaleTime window with strict bounds, then the range
    /// of server-open days counted from the opening day.
    /// </summary>
    private bool CanShowItemByTime(Tab_RMB vCurRMB)
    {
        bool bFlug = false;
        DateTime CurTime = ServerTimeHelper.GetCurDateTime();
        // Unset sale times default to one day before and after now, so the strict comparisons
        // below always pass for them.
        DateTime BeginTime = CurTime.AddDays(-1);
        DateTime EndTime = CurTime.AddDays(1);
        if (vCurRMB.OnSaleTime != -1)
        {
            // Splits the number into two-digit fields. value / 100000000 + 2000 is the year, and
            // month, day, hour and minute come from successively lower pairs of digits. Invalid
            // fields make the DateTime constructor throw.
            BeginTime = new DateTime((int)(vCurRMB.OnSaleTime / 100000000 + 2000), (int)(vCurRMB.OnSaleTime / 1000000 % 100), (int)(vCurRMB.OnSaleTime / 10000 % 100), (int)(vCurRMB.OnSaleTime / 100 % 100), (int)(vCurRMB.OnSaleTime % 100), 0);
        }
        if (vCurRMB.OffSaleTime != -1)
        {
            EndTime = new DateTime((int)(vCurRMB.OffSaleTime / 100000000 + 2000), (int)(vCurRMB.OffSaleTime / 1000000 % 100), (int)(vCurRMB.OffSaleTime / 10000 % 100), (int)(vCurRMB.OffSaleTime / 100 % 100), (int)(vCurRMB.OffSaleTime % 100), 0);
        }

        if (CurTime > BeginTime && CurTime < EndTime)
        {
            bFlug = true;
        }

        if (bFlug)
        {
            DateTime vopenTime = GameManager.gameManager.ServerCfg.ServerOpenDate;
            // Truncated to midnight so that day counts start at the beginning of the opening day.
            vopenTime = new DateTime(vopenTime.Year, vopenTime.Month, vopenTime.Day);

            if (vCurRMB.OpenServiceDayAct > 0)
            {
                // Day N starts N-1 days after opening. OpenServiceDayAct 1 means from the opening
                // day itself, and 3 means from midnight two days later. A value of 0 or less
                // leaves this bound off.
                DateTime BeginTimeAct = vopenTime.AddDays(vCurRMB.OpenServiceDayAct - 1);
                bFlug = CurTime >= BeginTimeAct;
            }

            if (bFlug && vCurRMB.EndServiceDayAct > 0)
            {
                // The end bound is midnight at the start of day EndServiceDayAct. So
                // EndServiceDayAct 3 keeps the item only through day 2, plus that exact midnight
                // instant.
                DateTime EndTimeAct = vopenTime.AddDays(vCurRMB.EndServiceDayAct - 1);
                bFlug = CurTime <= EndTimeAct;
            }

        }

        return bFlug;
    }

    /// <summary>
    /// A negative MDId hides the item. Otherwise the stored mission value counts as the number of
    /// purchases and hides the item once it reaches LimitValue.
    /// </summary>
    private bool CanShowItemByBuyTime(Tab_RMB vCurRMB)
    {
        bool bFlag = true;
        // 特殊：固定时间购买几次
        if (vCurRMB.MDId < 0)
        {
            bFlag = false;
            return bFlag;
        }

        int MDData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
        if (MDData >= vCurRMB.LimitValue)
        {
            bFlag = false;
        }

        return bFlag;
    }

    /// <summary>
    /// For periodic refresh types, the mission value packs a period stamp together with a count in
    /// its last two digits. The count limits purchases only when MDData / 100 matches the stamp
    /// that CheckRefreshTime returns. For example, a matching stamp with MDData ending in 03 and
    /// LimitValue 3 blocks purchase; a mismatched stamp allows it whatever the last digits are.
    /// </summary>
    private bool CanBuyItemByRefresh(Tab_RMB vCurRMB)
    {
        bool bFlag = true;
        // 特殊：固定时间购买几次

        int LimitValue = vCurRMB.LimitValue;
        int MDData = -1;
        int dataTime = -1;

        switch (vCurRMB.RefreshType)
        {
            case (int)ERefreshType.Daily:
                {
                    // A negative MDId makes the item unbuyable for every refresh type that needs a
                    // counter.
                    if (vCurRMB.MDId < 0)
                    {
                        // 配置错误
                        bFlag = false;
                        break;
                    }
                    LimitValue = vCurRMB.LimitValue;
                    MDData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                    dataTime = TimeCheckHelp.CheckRefreshTime(MDData / 1000, (ERefreshType.Daily));
                    if (MDData / 100 == dataTime)
                    {
                        int BuyCount = MDData % 100;
                        if (BuyCount >= vCurRMB.LimitValue)
                        {
                            bFlag = false;
                            return bFlag;
                        }
                    }
                    break;
                }

            case (int)ERefreshType.Weekly:
                {
                    if (vCurRMB.MDId < 0)
                    {
                        // 配置错误
                        bFlag = false;
                        break;
                    }
                    LimitValue = vCurRMB.LimitValue;
                    MDData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                    dataTime = TimeCheckHelp.CheckRefreshTime(MDData / 1000, (ERefreshType.Weekly));
                    if (MDData / 100 == dataTime)
                    {
                        int BuyCount = MDData % 100;
                        if (BuyCount >= vCurRMB.LimitValue)
                        {
                            bFlag = false;
                            return bFlag;
                        }
                    }
                    break;
                }
            case (int)ERefreshType.Month:
                {
                    if (vCurRMB.MDId < 0)
                    {
                        // 配置错误
                        bFlag = false;
                        break;
                    }
                    LimitValue = vCurRMB.LimitValue;
                    MDData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                    dataTime = TimeCheckHelp.CheckRefreshTime(MDData / 1000, (ERefreshType.Month));
                    if (MDData / 100 == dataTime)
                    {
                        int BuyCount = MDData % 100;
                        if (BuyCount >= vCurRMB.LimitValue)
                        {
                            bFlag = false;
                            return bFlag;
                        }
                    }
                    break;
                }

            // Forever and PermanentCommodity compare the raw mission value with LimitValue, as
            // CanShowItemByBuyTime does.
            case (int)ERefreshType.Forever:
            case (int)ERefreshType.PermanentCommodity:
                {
                    if (vCurRMB.MDId < 0)
                    {
                        // 配置错误
                        bFlag = false;
                        break;
                    }
                    LimitValue = vCurRMB.LimitValue;
                    MDData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                    {
                        if (MDData >= vCurRMB.LimitValue)
                        {
                            bFlag = false;
                            return bFlag;
                        }
                    }
                    break;
                }
            // One-time, free and unknown refresh types never block purchase here.
            case (int)ERefreshType.OnceTime:
            case (int)ERefreshType.Free:
            default:
                break;

        }
        return bFlag;
    }

    /// <summary>
    /// Computes menu 9's red point from the recharge state and may also set menu 10's. Each
    /// sub-flag comes from UpAndRedPointManager or player data. The three investment flags also
    /// turn on when the feature is available but the player has not opened it yet.
    /// </summary>
    private void CheckChongZhiRedPoint()
    {
        //月卡礼包逻辑
        bool bShowCommonVipGift = GameManager.gameManager.UpAndRedPointManager.CheckVipGiftRedPoint();
        //特权月卡红点
        bool bShowUpgradeVipInvcest = GameManager.gameManager.UpAndRedPointManager.CheckVipInvcestRedPoint();
        //版本特权月卡
        bool bShowUpgradeVipInvcest_oppo = GameManager.gameManager.UpAndRedPointManager.CheckRealPayInvcestRedPoint();
        //月卡
        bool bShowYueKa = GameManager.gameManager.UpAndRedPointManager.CheckYueKaRedPoint();
        //元宝投资红点
        bool bShowYuanBaoInvest =
            GameManager.gameManager.UpAndRedPointManager.CheckYuanBaoInvestRedPoint() ||
            (!GameManager.gameManager.PlayerDataPool.IsOpenYuanBaoTouZi && GameManager.gameManager.UpAndRedPointManager.IsYuanBaoInvestOpen());
        //元宝投资plus红点
        bool bShowYuanBaoInvestPlus =
            GameManager.gameManager.UpAndRedPointManager.CheckYuanBaoPlusInvestRedPoint() ||
            (!GameManager.gameManager.PlayerDataPool.IsOpenYuanBaoTouZiPlus && GameManager.gameManager.UpAndRedPointManager.IsYuanBaoInvestPlusOpen());
        //充值礼包
        bool bShowRechargeGift = GameManager.gameManager.UpAndRedPointManager.CheckRechargeGiftRedPoint();
        //BOSS投资红点
        bool bShowBOSSInvest =
            GameManager.gameManager.UpAndRedPointManager.CheckBOSSInvestRedPoint() ||
            (!GameManager.gameManager.PlayerDataPool.IsOpenBOSSTouZi && GameManager.gameManager.UpAndRedPointManager.IsBOSSInvestOpen());
        //是否首充
        bool bFirstCharge = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney) == 0;

        // 累计购买是否全部领取
        bool bLotBuyNeedGet = false;
        // True only if bits 1, 2 and 3 of EMD_OpenFirstPunch are all set; bit 0 is not examined.
        // For example, 14 (binary 1110) passes and 6 (binary 0110) fails at bit 3.
        bool bHasAllNeedGet = true;
        for (int i = 1; i <= 3; i++)
        {
            if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OpenFirstPunch) & (1 << i)) == 0)
            {
                bHasAllNeedGet = false;
                break;
            }
        }

        // 首充商场是否显示
        bool bShowSaleMall = !bFirstCharge;
        // 商场是否可以购买
        bool bCanSaleMall = false;
        // 显示限时折扣菜单
        bool bShowShopActivity = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_OpenFirstPunch_2);

        // Only after a first recharge. Scans table rows with ShopId 2 and stops at the first row
        // that passes every filter in order. If none passes, bShowSaleMall is turned off.
        if (bShowSaleMall)
        {
            List<Tab_RMB> vData = DataInstance<Tab_RMB>.Instance.ListData;
            for (int i = 0; i < vData.Count; i++)
            {
                Tab_RMB vRMB = vData[i];
                if (vRMB == null)
                {
                    continue;
                }
                if (vRMB.ShopId != 2)
                {
                    continue;
                }

                bool bFlag = CanShowItemByLvl(vRMB);
                if (bFlag == false)
                {
                    continue;
                }
                bFlag = CanShowItemByTime(vRMB);
                if (bFlag == false)
                {
                    continue;
                }
                // The purchase-count check applies only to Forever and PermanentCommodity rows.
                if (vRMB.RefreshType == (int)ERefreshType.Forever || vRMB.RefreshType == (int)ERefreshType.PermanentCommodity)
                {
                    bFlag = CanShowItemByBuyTime(vRMB);
                    if (bFlag == false)
                    {
                        continue;
                    }
                }

                // A row must also have its own red point set in player data before its refresh
                // limit is tested.
                bFlag = GameManager.gameManager.PlayerDataPool.GetRMBRedPoint(vRMB.ID);
                if (bFlag == false)
                {
                    continue;
                }
                bFlag = CanBuyItemByRefresh(vRMB);
                if (bFlag == false)
                {
                    continue;
                }
                else
                {
                    //可以购买。退出循环
                    bCanSaleMall = true;
                    break;
                }
            }

            if (bCanSaleMall == false)
            {
                bShowSaleMall = false;
            }
        }

        // Menu 9 lights before a first recharge. After it, menu 9 lights when EMF_OpenFirstPunch_2
        // is set only if some sub-flag is on, and always when that flag is clear.
        bool bShowChargeRedPoint = false;
        // 未首充，显示首充菜单
        if (bFirstCharge)
        {
            bShowChargeRedPoint = true;
        }
        else
        {
            //首充已领取，显示限时折扣的菜单，和特殊菜单
            if (bShowShopActivity)
            {
                if (bShowCommonVipGift || bShowUpgradeVipInvcest || bShowUpgradeVipInvcest_oppo || bShowYueKa ||
                    bShowRechargeGift || bShowYuanBaoInvest || bShowYuanBaoInvestPlus || bShowSaleMall || bShowBOSSInvest)
                {
                    bShowChargeRedPoint = true;
                }
            }
            else
            {
                //没有领取完的商场没有领取完显示限时折扣的菜单，没有红点
                bShowChargeRedPoint = true;

            }

            // Menu 10 is written only after a first recharge, and only while at least one of the
            // bits checked above is still clear.
            if (bHasAllNeedGet == false)
            {
                SetRedPoint(10, bLotBuyNeedGet);
            }
        }
        SetRedPoint(9, bShowChargeRedPoint);
    }

    /// <summary>
    /// Returns the menu decision from ShenWangZhanLingData unchanged.
    /// </summary>
    public bool ShowShenWangZhanLing()
    {
        if (GameManager.gameManager.PlayerDataPool.ShenWangZhanLingData.IsShowZhanLingMenu())
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// True as soon as any source reports something. The sources, tried in order, are an item in
    /// m_WarehouseList, a free StarSoul attempt, and the UpAndRedPointManager hunt checks.
    /// </summary>
    public bool CheckTreasureRadPoint()
    {
        if (GameManager.gameManager.PlayerDataPool.TreasureWarehouseData.m_WarehouseList.GetList().Count >= 1)
        {
            return true;
        }

        if (GameManager.gameManager.PlayerDataPool.StarSoulData.FreeCount > 0)
        {
            return true;
        }

        if (GameManager.Instance.UpAndRedPointManager.CheckChaoFanTreasureHunt())
        {
            return true;
        }
        if (GameManager.Instance.UpAndRedPointManager.CheckHuaShenTreasureHunt())
        {
            return true;
        }
        if (GameManager.Instance.UpAndRedPointManager.CheckLingBaoTreasureHunt())
        {
            return true;
        }
        if (GameManager.Instance.UpAndRedPointManager.CheckZhanHunTreasureHunt())
        {
            return true;
        }
        else if (GameManager.Instance.UpAndRedPointManager.CheckJiPinTreansure())
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// The same fixed-string channel comparison as isYSDK, with a different id.
    /// </summary>
    bool IsOppoChannel()
    {
        var channelId = ChanConnector.GetChannelId();
        return channelId.Equals("1219");
    }

    /// <summary>
    /// Combines the manager's red point with the login flag held in player data.
    /// </summary>
    bool BiChongRedPoint()
    {
        var b = GameManager.gameManager.UpAndRedPointManager.BiChongRedPoint() || GameManager.gameManager.PlayerDataPool.LogInBiMaiRedPoint ;
        return b;
    }

    int[] m_NewRechargeTabId = new int[] { 1600, 1601, 1602, 1700, 1701, 1702, 1800, 18001, 1802 };

    /// <summary>
    /// Shared open state. It gates RealUpdateMinuteExecute and the aggregate red point, and is
    /// passed to InitItem.
    /// </summary>
    bool m_IsOpen = true;

    #region Update
    float m_fTimeCheck = -1;
    float m_fTimeCheckGap = 1;

    /// <summary>
    /// Id returned by CreateAndAddTimer for the minute timer.
    /// </summary>
    int m_TimerID = -1;

    /// <summary>
    /// The timer callback only sets m_IsUpdating and schedules a rebuild; Update performs the
    /// rebuild itself.
    /// </summary>
    void StartCheck()
    {
        m_TimerID = CreateAndAddTimer(0, 60, -1, false, (time) => OnEveryMinuteExecute_Timer(time));
    }

    /// <summary>
    /// Set by any relayed event and cleared only by RealUpdateMinuteExecute.
    /// </summary>
    bool mIsEventTrigger = false;
    float lastTriggerUpdateTime = 0;

    /// <summary>
    /// Schedules a rebuild directly and also leaves mIsEventTrigger set. Update therefore keeps
    /// requesting, at most once a second, until the rebuild runs.
    /// </summary>
    void OnEventTriggerUpdate()
    {
        mIsEventTrigger = true;
        UpdateMinuteExecute();
    }

    /// <summary>
    /// Returns true at most once per second while an event is pending, and records
    /// lastTriggerUpdateTime each time it does.
    /// </summary>
    bool IsEventTriggerUpdate()
    {
        if (mIsEventTrigger && (Time.time - lastTriggerUpdateTime > 1))
        {
            lastTriggerUpdateTime = Time.time;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Ignores its argument. It raises m_IsUpdating and schedules a rebuild one second out.
    /// </summary>
    void OnEveryMinuteExecute_Timer(System.Object o)
    {
        m_IsUpdating = true;
        UpdateMinuteExecute();
    }

    /// <summary>
    /// 0 or -1 means no rebuild is pending. A positive value is the Time.time at which Update runs
    /// RealUpdateMinuteExecute.
    /// </summary>
    float nextUpdateTime = 0;

    /// <summary>
    /// Debounces rebuild requests. Only the first request made while none is pending sets the time,
    /// so a burst of requests within that second shares one rebuild.
    /// </summary>
    void UpdateMinuteExecute()
    {
        if (nextUpdateTime > 0) return;

        nextUpdateTime = Time.time + 1;
    }

    /// <summary>
    /// Clears every trigger flag before checking m_IsOpen, so requests made while the menu is
    /// closed are dropped rather than kept. OnOpenMenu does its own rebuild.
    /// </summary>
    void RealUpdateMinuteExecute()
    {
        nextUpdateTime = -1;
        m_IsUpdating = false;
        mIsEventTrigger = false;
        if (m_IsOpen == false)
        {
            return;
        }
        // Fired with false before the rebuild.
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ControlMenuEffect, false);
        UpdateMenuList();
        UpdateListBySort();
        CheckAllRedPoint();
    }

    /// <summary>
    /// Lays out the current m_RunTimeDataList. It parks every active item, rebuilds
    /// m_RunTimeObjList in the same order as the data list, then places the RowNum 0 line and the
    /// other line separately, each sorted by ascending SortId.
    /// </summary>
    void UpdateListBySort()
    {
        for (int i = 0; i < m_GameMenuList.Count; ++i)
        {
            if (m_GameMenuList[i].gameObject.activeSelf)
            {
                // Parked items stay active and are only moved out of view, which is what
                // OnCloseMenu's x < 1000 test relies on.
                m_GameMenuList[i].gameObject.transform.localPosition = m_ClosePos;
            }
        }
        m_RunTimeObjList.Clear();
        for (int i = 0; i < m_RunTimeDataList.Count; ++i)
        {
            // Every row here came from m_GameMenuList, so the lookup finds its item and keeps the
            // index pairing that SetRedPoint relies on.
            m_RunTimeObjList.Add(GetTopLeftGameMenuItem(m_RunTimeDataList[i].ID));
        }

        // Temporary lists borrowed from MyListPool and returned to it at the end.
        List<TopLeftGameMenuItem> _line1 = MyListPool<TopLeftGameMenuItem>.Get();
        List<TopLeftGameMenuItem> _line2 = MyListPool<TopLeftGameMenuItem>.Get();

        int _count = m_RunTimeObjList.Count;
        for (int i = 0; i < _count; ++i)
        {
            // Each item is re-initialised with the current open state before it is placed.
            TopLeftGameMenuItem _com = m_RunTimeObjList[i]; _com.InitItem(m_RunTimeDataList[i], m_IsOpen);
            if (m_FirstOpenItemList.Contains(_com.MenuData.ID))
            {
                _com.PlayFirstShowTween();
                m_FirstOpenItemList.Remove(_com.MenuData.ID);
            }
            // RowNum 0 goes to the first line. Any other value, including 2 or more, goes to the
            // second line.
            if (_com.MenuData.RowNum == 0)
            {
                _line1.Add(_com);
            }
            else
            {
                _line2.Add(_com);
            }
        }
        // Subtracting SortId gives ascending order.
        _line1.Sort((TopLeftGameMenuItem left, TopLeftGameMenuItem right) => { return left.MenuData.SortId - right.MenuData.SortId; });
        _line2.Sort((TopLeftGameMenuItem left, TopLeftGameMenuItem right) => { return left.MenuData.SortId - right.MenuData.SortId; });
        //Line1
        int nBaseX = 0;
        // nBaseX and nAddX are both 0, so every branch below yields x = -i * COMMON_WIDTH.
        int nAddX = 0;
        int nBaseY = -1;
        // The first line sits at y = -1. With COMMON_WIDTH at -66, items 0, 1 and 2 land at x 0,
        // 66 and 132, and Index is 10 + i. TweenPosition.from is set to the same point, so a tween
        // starts from the laid-out spot.
        _count = _line1.Count;
        for (int i = 0; i < _count; ++i)
        {
            if (i > 1)
            {
                _line1[i].transform.localPosition = new Vector3(-i * COMMON_WIDTH + nAddX, nBaseY, 0);
                _line1[i].TweenPosition.from = new Vector3(-i * COMMON_WIDTH + nAddX, nBaseY, 0);
                _line1[i].Index = 10 + i;
            }

            if (i == 1)
            {
                _line1[i].transform.localPosition = new Vector3(-i * COMMON_WIDTH + nBaseX, nBaseY, 0);
                _line1[i].TweenPosition.from = new Vector3(-i * COMMON_WIDTH + nBaseX, nBaseY, 0);
                _line1[i].Index = 10 + i;
            }
            else
            {
                _line1[i].transform.localPosition = new Vector3(-i * COMMON_WIDTH, nBaseY, 0);
                _line1[i].TweenPosition.from = new Vector3(-i * COMMON_WIDTH, nBaseY, 0);
                _line1[i].Index = 10 + i;
            }
        }
        //line2
        _count = _line2.Count;
        // The second line sits at y = -COMMON_HEIGHT, which is -70 after InitInspector, with the
        // same x spacing and Index 20 + i.
        for (int i = 0; i < _count; ++i)
        {
            if (i == 0)
            {
                _line2[i].transform.localPosition = new Vector3(-i * COMMON_WIDTH, -COMMON_HEIGHT, 0);
                _line2[i].TweenPosition.from = new Vector3(-i * COMMON_WIDTH, -COMMON_HEIGHT, 0);
                _line2[i].Index = 20 + i;
            }
            else if (i == 1)
            {
                _line2[i].transform.localPosition = new Vector3(-i * COMMON_WIDTH + nBaseX, -COMMON_HEIGHT, 0);
                _line2[i].TweenPosition.from = new Vector3(-i * COMMON_WIDTH + nBaseX, -COMMON_HEIGHT, 0);
                _line2[i].Index = 20 + i;
            }
            else
            {
                _line2[i].transform.localPosition = new Vector3(-i * COMMON_WIDTH + nAddX, -COMMON_HEIGHT, 0);
                _line2[i].TweenPosition.from = new Vector3(-i * COMMON_WIDTH + nAddX, -COMMON_HEIGHT, 0);
                _line2[i].Index = 20 + i;
            }
        }

        MyListPool<TopLeftGameMenuItem>.Recycle(_line1);
        MyListPool<TopLeftGameMenuItem>.Recycle(_line2);
    }
    #endregion

    /// <summary>
    /// Checks that RefresnRedPoint walks one per frame, in the order set by ReSortUpdatelst.
    /// </summary>
    List<RedPointUpdate> updatelst = new List<RedPointUpdate>();
    /// <summary>
    /// Shows the bubble on the first item whose FunctionBaseID matches, if that row's ParamList[2]
    /// is positive. The search stops at the first match either way, and ParamList needs at least
    /// three entries.
    /// </summary>
    void ShowFunctionQiPao(int functionId)
    {
        for (int i = 0; i < m_GameMenuList.Count; ++i)
        {
            TopLeftGameMenuItem _item = m_GameMenuList[i];
            Tab_TopLeftMenu _menuTab = _item.MenuData;
            if (_menuTab.FunctionBaseID == functionId)
            {
                if (_menuTab.ParamList[2] > 0)
                {
                    _item.SetQiPao(true);
                }
                break;
            }
        }
    }

    /// <summary>
    /// Starts true, so the first time the cursor passes the end of updatelst, a resort schedules
    /// every idle entry.
    /// </summary>
    bool NeedSortUpdateLst = true;

    //表示是不是需要刷新，最终影响右侧活动菜单响应
    void SetActivityRedPointFlag(bool bShow)
    {
        // Takes effect only at the next aggregate red-point step, and only while the menu is
        // closed.
        m_ActivityRedPointFlag = bShow;
    }
    /// <summary>
    /// 判断活动开服第一天活动是否开启
    /// </summary>
    /// <returns></returns>
    bool isOpenKaiFuPanel()
    {
        return TopRightActivityData.IsOpenKaiFuPanel();
    }

    /// <summary>
    /// 判断是否需要显示首充//这是按钮，不是红点
    /// </summary>
    /// <returns></returns>
    bool isShowShouChong()
    {
        // The button stays shown until every new first-recharge reward has been collected.
        return !TopRightActivityData.IsGetAllNewShouChongReward();
    }

    bool CheckBaiWanHaoLiRedPoint()
    {
        return GameManager.gameManager.UpAndRedPointManager.BaiWanHaoLiRedPoint();
    }

    bool isShowVipHaoli()
    {
        return TopRightActivityData.IsShowVipHaoli();
    }

    bool isShowForeverVIP()
    {
        return TopRightActivityData.IsShowForeverVIP();
    }

    bool isShowShenWangZhanJia()
    {
        return TopRightActivityData.IsShowShenWangZhanJia();
    }

    bool isShowSevenDays()
    {
        // Shown while GetSevenMaxDays is below 14, and after that only while its red point is
        // still on.
        return (TopRightActivityData.GetSevenMaxDays() < 14 || TopRightActivityData.SevenDaysRedPoint());
    }
}
