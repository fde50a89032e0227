/*
 * Builds and maintains the top-right menu. Each Tab_TopRightMenu row gets a cloned button under
 * the menu root, a filtered subset sorted by SortId is laid out in two rows, and the remaining
 * buttons are parked off screen. Events, a repeating timer and a midnight check never rebuild
 * directly: they only arm nextUpdateTime, and Update runs one rebuild (UpdateMenuList, then
 * UpdateListBySort, then a red point request) once that second has passed and the menu is open.
 * Red points come from a round-robin list of checks, run one per frame, which write onto visible
 * buttons through the index-aligned m_RunTimeDataList and m_RunTimeObjList. When the menu is
 * collapsed, only rows marked IsStillShow stay in place, and red points of the hidden rows are
 * summed onto the first child button.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Garrevex;


public class TopRightMenuUILogic : ComponentBase
{
    /// <summary>
    /// Filled in InitInspector from slots 0, 1 and 2 of the AttributeList on this transform: the
    /// parent that receives cloned buttons, the button template that gets cloned, and the social
    /// drop panel.
    /// </summary>
    private GameObject m_MenuRoot = null;
    private GameObject m_MenuGameItem = null;
    private GameObject m_DropPanel = null;

    private GameObject m_BG = null;


    /// <summary>
    /// Read from the player data pool on every access rather than cached, so callers always see the
    /// pool's current object.
    /// </summary>
    private TopRightActivityData TopRightActivityData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.TopRightActivityData;
        }
    }

    /// <summary>
    /// Compared against Tab_TopRightMenu.Type in UpdateMenuList. Only -1 and the 0/4 pair are
    /// handled there, so rows of types 1, 2 and 3 never enter the shown list.
    /// </summary>
    enum EMenumType
    {
        Type_Invalid = -1,
        Type_ShowUI = 0,
        Type_Blood = 1,
        Type_Pvp = 2,
        Type_ZhuQue = 3,
        Type_ZhiYin = 4,
    };

    /// <summary>
    /// InitInspector replaces these defaults with 66 and 70 before any layout happens. Those values
    /// are the column step and the second-row drop used in UpdateListBySort.
    /// </summary>
    private int COMMON_WIDTH = 76;
    private int COMMON_HEIGHT = 78;

    public int ExpMdId = 984;
    public int MoneyMdId = 983;

    /// <summary>
    /// Buttons are hidden by moving them here rather than by deactivating them. OnCloseMenu relies
    /// on this: any button whose local x is 1000 or more is treated as not currently laid out.
    /// </summary>
    private Vector3 m_ClosePos = new Vector3(5000f, 5000f,0f);

    float m_fTimeCheck = -1f;
    float m_fTimeCheckGap = 1f;
    int m_TimerID = -1;
    float m_FixedTime;

    /// <summary>
    /// Master list with one button per table row that survived the filters in InitMenuItemList.
    /// Every ID lookup searches it linearly and returns the first match.
    /// </summary>
    private List<GameMenuItem> m_GameMenuList = new List<GameMenuItem>();
    /// <summary>
    /// Rows currently shown, in m_GameMenuList order. m_RunTimeObjList holds their buttons at the
    /// same indices, and SetRedPoint depends on that alignment.
    /// </summary>
    private List<Tab_TopRightMenu> m_RunTimeDataList = new List<Tab_TopRightMenu>();
    private List<GameMenuItem> m_RunTimeObjList = new List<GameMenuItem>();
    /// <summary>
    /// Rows dropped when the menu collapses. StartTweenEffect plays OnClose and later OnOpen on
    /// exactly these rows, so the list must be filled before the close tween and kept until the
    /// next open.
    /// </summary>
    private List<Tab_TopRightMenu> m_TmpDataList = new List<Tab_TopRightMenu>();

    private List<GameMenuItem> vFistRowList = new List<GameMenuItem>();
    private List<GameMenuItem> vSecondRowList = new List<GameMenuItem>();

    ServerTimeHelper m_ServerTimeHelper = null;

    //第一次开启
    List<int> m_FirstOpenItemList = new List<int>();

    /// <summary>
    /// IDs of rows not marked IsStillShow whose check reported a red point in the current round.
    /// RefresnRedPoint turns this list into the collapsed-menu indicator and then clears it.
    /// </summary>
    List<int> m_RedPoinList= new List<int>();

    private bool m_IsOpen = true;

    /// <summary>
    /// Round-robin red point checks, built once in InitUpdateLst. NeedSortUpdateLst asks for a
    /// reorder and re-arm; it starts true so that the first round can begin.
    /// </summary>
    private List<RedPointUpdate> updatelst = new List<RedPointUpdate>();
    private bool NeedSortUpdateLst =true;

    /// <summary>
    /// Orders rows ascending by SortId: the difference is negative when x should come first.
    /// </summary>
    public class MenuItemCompare : IComparer<Tab_TopRightMenu>
    {
        public int Compare(Tab_TopRightMenu x, Tab_TopRightMenu y)
        {
            return x.SortId - y.SortId;
        }
    }

    /// <summary>
    /// Resets fields and wires the UI from the AttributeList. It must run before InitMenuItemList,
    /// which clones m_MenuGameItem under m_MenuRoot. The drop panel starts hidden, and its close
    /// background hides it again. Each social button is hooked up only if its child is found under
    /// DropList/DropGrid.
    /// </summary>
    void InitInspector()
    {
        COMMON_WIDTH = 66;
        COMMON_HEIGHT = 70;

        ExpMdId = 984;
        MoneyMdId = 983;
    
        m_ClosePos = new Vector3(5000f, 5000f, 0f);

        m_GameMenuList = new List<GameMenuItem>();
        m_RunTimeDataList = new List<Tab_TopRightMenu>();
        m_RunTimeObjList = new List<GameMenuItem>();
        m_TmpDataList = new List<Tab_TopRightMenu>();
        m_FirstOpenItemList = new List<int>();
        m_RedPoinList = new List<int>();
        m_IsOpen = true;

    var attributeList = transform.GetComponent<AttributeList>().m_lstGameObj;
        m_MenuRoot = attributeList[0];
        m_MenuGameItem = attributeList[1];
        m_DropPanel = attributeList[2];

    m_BG = m_DropPanel.transform.Find("DropList/CloseBg")?.gameObject;
    m_BG.GetComponent<UIButton>()?.onClick.Add(new EventDelegate(OnCloseBtnClick));

    m_DropPanel.gameObject.SetActive(false);
    Transform tran = m_DropPanel.transform.Find("DropList/DropGrid"); ;
        if (tran != null)
        {
      Transform childTrans = tran.transform.Find("FansBtn");
            if (childTrans != null)
            {
                childTrans.GetComponent<UIButton>().onClick.Add(new EventDelegate(FansBtnOnClick));
            }

            childTrans = tran.transform.Find("LineBtn");
            if (childTrans != null)
            {
                childTrans.GetComponent<UIButton>().onClick.Add(new EventDelegate(LineBtnOnClick));
            }

            childTrans = tran.transform.Find("QuestionBtn");
            if (childTrans != null)
            {
                childTrans.GetComponent<UIButton>().onClick.Add(new EventDelegate(QuestionBtnOnClick));
            }
        }
    }

    /// <summary>
    /// Order matters here. InitInspector resolves the root and template that InitMenuItemList
    /// clones, OnEnable registers the handlers, and Start creates the repeating timer.
    /// UpdateMinuteExecute then arms the first rebuild, which Update carries out about a second
    /// later if the menu is open. The red point check list is filled last.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        m_GameMenuList = new List<GameMenuItem>();
        m_RunTimeDataList = new List<Tab_TopRightMenu>();
        m_RunTimeObjList = new List<GameMenuItem>();
        m_TmpDataList = new List<Tab_TopRightMenu>();
        InitMenuItemList();
        OnEnable();
        Start();
        UpdateMinuteExecute();

        m_ServerTimeHelper = new ServerTimeHelper();
        CreateUpdateTimer(UpdateTimerType.FRAME);
        InitUpdateLst();
    }

    void Start()
    {
        StartCheck();
    }
    /// <summary>
    /// True only during the first 100 ms of a server-clock day, from 00:00:00.000 to 00:00:00.099.
    /// A frame that lands in that window schedules a rebuild for the day change.
    /// </summary>
    bool IsZeroTimeUpdate()
    {
    DateTime now = ServerTimeHelper.GetCurDateTime();
    return now.Hour == 0 && now.Minute == 0 && now.Second == 0 && now.Millisecond < 100;
    }
    //更新整点数据
    public override void Update()
    {
        // Nothing below runs until the data layer reports it is initialised.
        if (!DataOpt.IsInit)
            return;

        //优先处理定时器
        if (m_IsUpdating || IsEventTriggerUpdate() || IsZeroTimeUpdate())
        {
            // Each of the three triggers only arms the one-second delay. While a rebuild is
            // already pending, UpdateMinuteExecute returns at once, so triggers that arrive
            // together collapse into one rebuild.
            UpdateMinuteExecute();
        }

        // nextUpdateTime is -1 while nothing is pending. Once the armed second has passed,
        // RealUpdateMinuteExecute runs and resets it, along with m_IsUpdating and mIsEventTrigger.
        if (nextUpdateTime > 0f)
        {
            if (Time.time > nextUpdateTime)
            {
                RealUpdateMinuteExecute();
            }
        }
        // Red point work runs on every frame, independent of the rebuild, and advances at most one
        // check per call.
        RefresnRedPoint();
    }

    /// <summary>
    /// Every registration here has a matching unregistration in OnDisable, so a handler added here
    /// must also be removed there. Three events share OnEventTriggerUpdate, and all of them lead to
    /// the same delayed rebuild.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnMenuOpen, OnOpenMenu);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnMenuClose, OnCloseMenu);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTopRightMenu, OnEventTriggerUpdate);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckAllRedPoint, CheckAllRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowPvpBtn, OnEventTriggerUpdate);
        CEventManager.Instance.RegisterEvent(EEventType.Event_IsOpenKaifu, OnEventTriggerUpdate);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckChongZhoRedPoint, CheckChongZhiRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckAllRedPoint_RightNow, DelayCheckAll);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShowFunctionQiPao, ShowFunctionQiPao);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateCommonActivityMenu, UpdateListBySort);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_AddTopRightFirstOpenDataId, UpdateFirstOpenDataList);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SetActivityRedPointFlag, SetActivityRedPointFlag);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CommunityActivity, SetCommunityActvity);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnMenuOpen, OnOpenMenu);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnMenuClose, OnCloseMenu);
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
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CommunityActivity, SetCommunityActvity);
    }

    /// <summary>
    /// Unregisters every event handler by reusing OnDisable.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Ignored when the menu is already open. The shown list is rebuilt before layout because,
    /// while collapsed, it held only the IsStillShow rows. StartTweenEffect then replays OnOpen on
    /// the rows that were saved in m_TmpDataList at close.
    /// </summary>
    private void OnOpenMenu()
    {
        if (m_IsOpen == true)
            return;

        m_IsOpen = true;
        UpdateMenuList();
        UpdateListBySort();
        StartTweenEffect(true);
        CheckAllRedPoint();
    }

    /// <summary>
    /// Ignored when already closed. m_TmpDataList starts as every shown row. Each row that has
    /// IsStillShow and whose button sits below local x 1000 moves back into m_RunTimeDataList,
    /// which leaves m_TmpDataList holding exactly the rows to hide. Example: shown rows A, B and C
    /// with only B marked IsStillShow give runtime [B] and tmp [A, C]. m_RunTimeObjList is not
    /// rebuilt here.
    /// </summary>
    private void OnCloseMenu()
    {
        if (m_IsOpen == false)
            return;

        m_IsOpen = false;
        m_TmpDataList.Clear();
        m_TmpDataList.AddRange(m_RunTimeDataList);
        m_RunTimeDataList.Clear();
        for (int ki = 0; ki < m_GameMenuList.Count; ki++)
        {
            Tab_TopRightMenu tmpData = m_GameMenuList[ki].MenuData;
            if (tmpData.IsStillShow && m_GameMenuList[ki].transform.localPosition.x < 1000)
            {
                GetGameMenuItem(tmpData.ID);
                if (m_RunTimeDataList.Contains(tmpData) == false)
                {
                    m_RunTimeDataList.Add(tmpData);
                    m_TmpDataList.Remove(tmpData);
                }
            }
        }
        StartTweenEffect(false);
        CheckAllRedPoint();
    }

    /// <summary>
    /// Calls OnOpen when true or OnClose when false on the button of each row in m_TmpDataList.
    /// Rows without a button are skipped, and an empty list does nothing.
    /// </summary>
    private void StartTweenEffect(bool bIsOpen)
    {
        if (bIsOpen == true)
        {
            if (m_TmpDataList.Count > 0)
            {
                for (int i = 0; i < m_TmpDataList.Count; ++i)
                {
                    GameMenuItem itemObj = GetGameMenuItem(m_TmpDataList[i].ID);
                    if (itemObj != null)
                    {
                        itemObj.OnOpen();
                    }
                }
            }
            else
            {
                return;
            }
        }
        else
        {
            if (m_TmpDataList.Count > 0)
            {
                for (int i = 0; i < m_TmpDataList.Count; ++i)
                {
                    GameMenuItem itemObj = GetGameMenuItem(m_TmpDataList[i].ID);
                    if (itemObj != null)
                    {
                        itemObj.OnClose();
                    }
                }
            }
            else
            {
                return;
            }            
        }
    }

    /// <summary>
    /// Maps a function ID to the first menu row with that FunctionBaseID and queues the row's menu
    /// ID once. Function IDs with no matching row are dropped. A queued ID plays its first-show
    /// tween the next time UpdateListBySort lays it out, and is then removed.
    /// </summary>
    void UpdateFirstOpenDataList(int nFuncId)
    {
        int nTopRightID = -1;
        for (int i = 0; i < m_GameMenuList.Count; i++)
        {
            if (m_GameMenuList[i].MenuData.FunctionBaseID == nFuncId)
            {
                nTopRightID = m_GameMenuList[i].MenuData.ID;
                break;
            }
        }
        if (nTopRightID != -1 && !m_FirstOpenItemList.Contains(nTopRightID))
            m_FirstOpenItemList.Add(nTopRightID);
    }

    /// <summary>
    /// Clones the template once per table row. IDs 56 and 4 are skipped when Utils.IsTiShenFu()
    /// holds, and IDs 52 and 3 when Utils.IsFuncTmpClose() holds. Skipped rows get no button, so
    /// later ID lookups for them return null. Each clone starts at the root's origin and is
    /// initialised in the open state.
    /// </summary>
    public void InitMenuItemList()
    {
        List<Tab_TopRightMenu> tmpTabLst = DataInstance<Tab_TopRightMenu>.Instance.ListData;

        for (int i = 0; i < tmpTabLst.Count; ++i)
        {
            Tab_TopRightMenu tmpTab = tmpTabLst[i];
			if ( Utils.IsTiShenFu() )
			{
				if( tmpTab.ID == 56 || tmpTab.ID == 4 )
				{
					continue;
				}
			}

			if( Utils.IsFuncTmpClose() )
			{
				if (tmpTab.ID == 52 || tmpTab.ID == 3)
				{
					continue;
				}
			}

            GameObject newItem = NGUITools.AddChild(m_MenuRoot, m_MenuGameItem, false);
            newItem.transform.localPosition = Vector3.zero;
            GameMenuItem newItemScript = CheckAndAddComp<GameMenuItem>(newItem);

            newItemScript.InitItem(tmpTab, true);
            if (m_GameMenuList.Contains(newItemScript) == false)
            {
                m_GameMenuList.Add(newItemScript);
            }

        }
    }

    /// <summary>
    /// Linear search by ID over the buttons' data. Returns null when no button exists, which
    /// includes rows filtered out at creation.
    /// </summary>
    private Tab_TopRightMenu GetMenuData(int nId)
    {
        if (m_GameMenuList.Count > 0)
        {
            for (int i = 0; i < m_GameMenuList.Count; ++i)
            {
                Tab_TopRightMenu data = m_GameMenuList[i].MenuData;
                if (data.ID == nId)
                {
                    return data;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Same search as GetMenuData, but returns the button itself. Callers in StartTweenEffect check
    /// the result for null.
    /// </summary>
    private GameMenuItem GetGameMenuItem(int nId)
    {
        if (m_GameMenuList.Count > 0)
        {
            for (int i = 0; i < m_GameMenuList.Count; ++i)
            {
                if (m_GameMenuList[i].MenuData.ID == nId)
                {
                    return m_GameMenuList[i];
                }
            }
        }

        return null;
    }

    /// <summary>
    /// 菜单列表数据更新
    /// </summary>
    private void UpdateMenuList()
    {
        // Rebuilds the shown rows from scratch in m_GameMenuList order; UpdateListBySort applies
        // screen order later. Type -1 rows are always shown. Type 0 and 4 rows pass through two
        // independent gates: first the function-open bit plus per-ID conditions, then, when
        // FunctionBaseID is -1, a second set of per-ID conditions. Contains keeps a row from being
        // added twice.
        m_RunTimeDataList.Clear();
        if (m_GameMenuList.Count > 0)
        {
            for (int i = 0; i < m_GameMenuList.Count; i++)
            {
                Tab_TopRightMenu tmpMenu = m_GameMenuList[i].MenuData;
                if (tmpMenu.Type == (int)EMenumType.Type_Invalid) //不需要根据系统开放状态判断的逻辑
                {
                    if (!m_RunTimeDataList.Contains(tmpMenu))
                    {
                        m_RunTimeDataList.Add(tmpMenu);
                    }
                }
                else if (tmpMenu.Type == (int)EMenumType.Type_ShowUI || tmpMenu.Type == (int)EMenumType.Type_ZhiYin)
                {
                    // Per-ID conditions follow. Any ID not listed here is shown as soon as its
                    // function bit is set.
                    if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, tmpMenu.FunctionBaseID))
                    {
                        if (!m_RunTimeDataList.Contains(tmpMenu))
                        {
                            //根据ID判断新的逻辑
                            if (tmpMenu.ID == 5)
                            {
                                if (TopRightActivityData.IsShowTowerUI() && !m_RunTimeDataList.Contains(tmpMenu))
                                    m_RunTimeDataList.Add(tmpMenu);
                            }
                            else if (tmpMenu.ID == 1)
                            { //七日狂欢
                                if (isShowSevenDays())
                                    m_RunTimeDataList.Add(tmpMenu);
                            }
                            else if (tmpMenu.ID == 52)
                            {//远航战令 逻辑
                                if (ShowShenWangZhanLing())
                                    m_RunTimeDataList.Add(tmpMenu);
                            }
                            else if (tmpMenu.ID == 51)
                            { //战甲
                                if (isShowShenWangZhanJia() && !m_RunTimeDataList.Contains(tmpMenu))
                                    m_RunTimeDataList.Add(tmpMenu);
                            }
                            else if (tmpMenu.ID == 54)
                            { //VIP
                                if (isShowVipHaoli())
                                    m_RunTimeDataList.Add(tmpMenu);
                            }
                            else if (tmpMenu.ID == 56)
                            { //终身VIP
                                if (isShowForeverVIP())
                                    m_RunTimeDataList.Add(tmpMenu);
                            }
                            else if (tmpMenu.ID == 18)
                            { //开服活动
                                if (isOpenKaiFuPanel())
                                    m_RunTimeDataList.Add(tmpMenu);
                            }
                            else if (tmpMenu.ID == 57)
                            { //首充
                                if (isShowShouChong())
                                    m_RunTimeDataList.Add(tmpMenu);
                            }
                            else if (tmpMenu.ID == 62)
                            {
                                if (IsShowBossGaoBao())
                                    m_RunTimeDataList.Add(tmpMenu);
                            }
                            else
                            {
                                m_RunTimeDataList.Add(tmpMenu);
                            }

                        }
                        else
                        {
                            // Reached only when the row is already present: ID 57 is removed again
                            // once isShowShouChong turns false.
                            if(tmpMenu.ID == 57)
                            {
                                if(!isShowShouChong())
                                {
                                    m_RunTimeDataList.Remove(tmpMenu);
                                }
                                    
                            }
                        }
                    }
                    // Rows with no function gate. The IDs below each have their own condition, and
                    // any other ID is shown unconditionally. Examples: ID 50 needs player level
                    // 100 or more, ID 25 is always shown, and ID 20 needs the mission value to
                    // differ from 127 and function bit 162 to be set.
                    if (tmpMenu.FunctionBaseID == -1)
                    {
                        if (tmpMenu.ID == 10)
                        {
                            if (TopRightActivityData.IsShowRechargeMore() && !m_RunTimeDataList.Contains(tmpMenu))
                                m_RunTimeDataList.Add(tmpMenu);
                        }
                        else if (tmpMenu.ID == 18)
                        { //开服活动
                            if (isOpenKaiFuPanel())
                            {
                                if (!m_RunTimeDataList.Contains(tmpMenu))
                                    m_RunTimeDataList.Add(tmpMenu);
                            }    
                        }
                        else if (tmpMenu.ID == 20)
                        { //七日豪礼
                            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_SevenGifts) != 127)
                                if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 162))  //七天豪礼功能开关
                                {
                                    if (!m_RunTimeDataList.Contains(tmpMenu))
                                        m_RunTimeDataList.Add(tmpMenu);
                                }
                        }else if (tmpMenu.ID == 21){ //YSDK充值
							if(isYSDK())
							{
                                if (!m_RunTimeDataList.Contains(tmpMenu))
                                    m_RunTimeDataList.Add(tmpMenu);
                            }
                        }
                        else if (tmpMenu.ID == 22)
                        { //奇缘
                            if (ActivityUtils.IsOpenOtherWorldFunc())
                            {
                                if (!m_RunTimeDataList.Contains(tmpMenu))
                                    m_RunTimeDataList.Add(tmpMenu);
                            }
                        }else if(tmpMenu.ID == 23){ //OPPO充值豪礼
                            if(IsOppoChannel())
                            {
                                if (!m_RunTimeDataList.Contains(tmpMenu))
                                    m_RunTimeDataList.Add(tmpMenu);
                            }
                        }else if (tmpMenu.ID == 25)
                        {//神域寻宝
                            if (!m_RunTimeDataList.Contains(tmpMenu))
                                m_RunTimeDataList.Add(tmpMenu);
                        }else if(tmpMenu.ID == 50)
						{
                            if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 100)
                                m_RunTimeDataList.Add(tmpMenu);
						}else if (tmpMenu.ID == 27)
                        {
                            if (!(GfxLogicBrige.Instance.IsTiShenFu()))
                                m_RunTimeDataList.Add(tmpMenu);
						}
						else if (tmpMenu.ID == 54)
						{
							if (isShowVipHaoli())
							{
								if (!m_RunTimeDataList.Contains(tmpMenu))
									m_RunTimeDataList.Add(tmpMenu);
							}
						}
						else if (tmpMenu.ID == 56)
						{
							if (isShowForeverVIP())
							{
								if (!m_RunTimeDataList.Contains(tmpMenu))
									m_RunTimeDataList.Add(tmpMenu);
							}
						}
						else if (!m_RunTimeDataList.Contains(tmpMenu))
                        {
                            m_RunTimeDataList.Add(tmpMenu);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Compares the channel string from ChanConnector with a fixed value. The result gates row 21.
    /// </summary>
    private bool isYSDK()
	{
		return ChanConnector.GetChannelId() == "1210";
	}

    /// <summary>
    /// CollectActivityEnd is read as DateTime ticks. A value of zero or below means no activity;
    /// otherwise the activity counts as open up to and including that instant on the server clock.
    /// IsOpenKaiFuJiZi applies the same test.
    /// </summary>
    public bool IsOpenCollect()
    {
        long tmpEndLong = GameManager.gameManager.PlayerDataPool.CollectActivityEnd;
        if (tmpEndLong > 0)
        {
            DateTime tmpEndTime = new DateTime(tmpEndLong);
            DateTime nowTime = ServerTimeHelper.GetCurDateTime();
            if (nowTime <= tmpEndTime)
                return true;
        }
        return false;
    }

    #region 红点数据的判断和相关函数
    /// <summary>
    /// Requests a fresh red point round. CheckUpAndRedPointData only raises NeedSortUpdateLst, at
    /// most once per second; the checks themselves run later, one per frame, in RefresnRedPoint.
    /// </summary>
    void CheckAllRedPoint()
    {
        m_fTimeCheck = Time.time + m_fTimeCheckGap;
        CheckUpAndRedPointData();
    }

    /// <summary>
    /// Each entry pairs a check with the menu ID it writes through SetRedPoint, plus a label.
    /// CheckChongZhiRedPoint is the exception: it writes IDs 9 and sometimes 10 itself. Checks run
    /// in updatelst order, which ReSortUpdatelst rearranges.
    /// </summary>
    void InitUpdateLst()
    {
        updatelst.Add(new RedPointUpdate(() => { SetRedPoint(2, CheckRedPoint_FuLi()); }, "CheckRedPoint_FuLi"));
        updatelst.Add(new RedPointUpdate(() => { SetRedPoint(3, CheckShangChengTabRedPoint()); }, "CheckShangChengTabRedPoint"));
        updatelst.Add(new RedPointUpdate(() => { SetRedPoint(5, CheckTowerRadPoint()); }, "CheckTowerRadPoint"));
        updatelst.Add(new RedPointUpdate(() => { SetRedPoint(11, CheckOffLineRewardRedPoint()); }, "CheckOffLineRewardRedPoint"));
        updatelst.Add(new RedPointUpdate(() => { SetRedPoint(1, TopRightActivityData.SevenDaysRedPoint()); }, "SevenDaysRedPoint"));
        updatelst.Add(new RedPointUpdate(() => { SetRedPoint(8, GameManager.gameManager.UpAndRedPointManager.CheckRedPoint_Wish() || CheckRedPoint_WishXH()); }, "CheckRedPoint_Wish"));
        updatelst.Add(new RedPointUpdate(() => { SetRedPoint(18, CheckRedPoint_KaiFu()); }, "CheckRedPoint_KaiFu"));
        updatelst.Add(new RedPointUpdate(() => { CheckChongZhiRedPoint(); }, "CheckChongZhiRedPoint"));
        updatelst.Add(new RedPointUpdate(() => { SetRedPoint(6, GameManager.gameManager.UpAndRedPointManager.CheckWorldBoss()); }, "CheckWorldBoss"));
        updatelst.Add(new RedPointUpdate(() => { SetRedPoint(50, GameManager.gameManager.UpAndRedPointManager.CheckMondayLuckDraw()); }, "CheckMondayLuckDraw"));
        updatelst.Add(new RedPointUpdate(() => { SetRedPoint(22, GameManager.gameManager.UpAndRedPointManager.CheckCSQingXuanRedPoint()); }, "CheckCSQingXuanRedPoint"));
        updatelst.Add(new RedPointUpdate(() => { SetRedPoint(51, CheckRedPoint_ZhanJia()); }, "CheckRedPoint_ZhanJia"));
        updatelst.Add(new RedPointUpdate(() => { SetRedPoint(52, ShenWangZhanLingRedPoint()); }, "ShenWangZhanLingRedPoint"));
        updatelst.Add(new RedPointUpdate(() => { SetRedPoint(25, CheckShenYuRedPoint()); }, "CheckShenYuRedPoint"));
        updatelst.Add(new RedPointUpdate(() => { SetRedPoint(53, CheckTianJiBoxRedPoint()); }, "CheckTianJiBoxRedPoint"));
        updatelst.Add(new RedPointUpdate(() => { SetRedPoint(54, CheckVIPHaoLiRedPoint()); }, "CheckVIPHaoLiRedPoint"));
        updatelst.Add(new RedPointUpdate(() => { SetRedPoint(57, CheckNewFirstRedPoint()); }, "CheckNewFirstRedPoint"));
        updatelst.Add(new RedPointUpdate(() => { SetRedPoint(61, CheckMoYuRedPoint()); }, "CheckMoYuRedPoint"));
        updatelst.Add(new RedPointUpdate(() => { SetRedPoint(63, CheckTouZiRedPoint()); }, "CheckTouZiRedPoint"));
        updatelst.Add(new RedPointUpdate(() => { SetRedPoint(62, GameManager.gameManager.UpAndRedPointManager.CheckBossGBRedPoint()); }, "CheckBossGBRedPoint"));
        updatelst.Add(new RedPointUpdate(() => { SetRedPoint(64, GameManager.gameManager.UpAndRedPointManager.NewWelcomeRedPoint()); }, "CheckNewWelcomeRedPoint"));
    }

    float lastSortTime = 0f;
    /// <summary>
    /// Throttle: a call within one second of the last accepted call is ignored, so a burst of red
    /// point requests produces a single reorder.
    /// </summary>
    public void CheckUpAndRedPointData()
    {
        if (Time.time - lastSortTime > 1f)
        {
            lastSortTime = Time.time;
            NeedSortUpdateLst = true;
        }
    }

    /// <summary>
    /// Orders the entries by UpdateTime, latest first. It then re-arms each idle entry with an
    /// UpdateTime 1 to 3 seconds ahead; entries still flagged needUpdate keep both their flag and
    /// their time. The caller resets UpdateIdx to 0 afterwards so that the next pass starts at the
    /// top.
    /// </summary>
    void ReSortUpdatelst()
    {

        updatelst.Sort(sortFunc);
        for (int i = 0; i < updatelst.Count; i++) {
            var item = updatelst[i];
            if (!item.needUpdate)
            {
                item.UpdateTime = Time.time + UnityEngine.Random.Range(1f, 3f);
                item.needUpdate = true;
            }
        }
        NeedSortUpdateLst = false;
    }

    /// <summary>
    /// Descending by UpdateTime: returns -1 when rq1 is later. A null on either side compares as 0.
    /// </summary>
    int sortFunc(RedPointUpdate rq1, RedPointUpdate rq2)
    {
        if (rq1 == null || rq2 == null)
        {
            return 0;
        }
        if (rq1.UpdateTime > rq2.UpdateTime)
        {
            return -1;
        }
        else
        {
            return 1;
        }
    }
    /// <summary>
    /// Index of the next entry in updatelst. After a pass it stays at the end until ReSortUpdatelst
    /// runs.
    /// </summary>
    private int UpdateIdx = 0;
    private GameObject firstChildGo = null;
    /// <summary>
    /// Set when a pass ends. The next RefresnRedPoint call then spends its frame updating the
    /// collapsed-menu indicator instead of running a check.
    /// </summary>
    private bool refreshTopRightMenu = false;
    private float nextUpdateRedPointTime = 0;
    /// <summary>
    /// Spreads the red point checks across frames. Each call either finishes a pass by updating the
    /// collapsed indicator, or runs at most one entry. Example with all 21 entries armed: frames 1
    /// to 21 run one check each. On frame 21 UpdateIdx reaches 21, refreshTopRightMenu is set, and
    /// the next pass waits a second unless NeedSortUpdateLst is raised. Frame 22 updates the
    /// indicator and clears m_RedPoinList.
    /// </summary>
    void RefresnRedPoint()
    {
        if (!GameManager.IsFinishReadTables)
        {
            return;
        }
        if (refreshTopRightMenu)
        {
            // Collapsed menu: the first button shows a dot when any hidden row reported one this
            // round or when the activity flag is set. Open menu: each row shows its own dot, so
            // the summary dot and the activity flag are cleared.
            if (!m_IsOpen)
            {
                if (m_RedPoinList.Count > 0 || m_ActivityRedPointFlag)
                    SetSpecialRedPoint(true);
                else
                    SetSpecialRedPoint(false);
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
        if (!NeedSortUpdateLst && Time.time < nextUpdateRedPointTime)
        {
            return;
        }
        // needdelay reflects only the entry run in this call. The pass-end steps below therefore
        // arm the indicator update and the one-second wait only when the last entry actually ran.
        bool needdelay = false;
        if (UpdateIdx < updatelst.Count)
        {
            RedPointUpdate info = updatelst[UpdateIdx];
            if (info.needUpdate)
            {
                info.func();
                info.UpdateTime = Time.time;
                info.needUpdate = false;
                needdelay = true;
            }
            UpdateIdx++;
        }

        if (UpdateIdx >= updatelst.Count)
        {
            if (needdelay)
            {
                refreshTopRightMenu = true;
                nextUpdateRedPointTime = Time.time + 1;
            }
            if (NeedSortUpdateLst) {
                ReSortUpdatelst();
                UpdateIdx = 0;
            }
        }
    }


    void DelayCheckAll()
    {
        CheckUpAndRedPointData();
    }

    /// <summary>
    /// Targets the first child of m_MenuRoot, cached on first use. Which button that is depends on
    /// child order under the root, not on m_RunTimeObjList.
    /// </summary>
    void SetSpecialRedPoint(bool bFlag) //此红点为六宫格上的
    {
        if (null == firstChildGo)
            firstChildGo = m_MenuRoot.transform.GetChild(0).gameObject;
        GameMenuItem itemObjScript = CheckAndAddComp<GameMenuItem>(firstChildGo);
        if (bFlag)
            itemObjScript.SetRedPointTrue();
        else
            itemObjScript.SetRedPointFalse();
    }

    /// <summary>
    /// 设置主角头顶的顶部菜单红点开关
    /// </summary>
    /// <param name="nTopRightMenuId">tab 顶部菜单的ID</param>
    /// <param name="bFlag">开关</param>
    void SetRedPoint(int nTopRightMenuId, bool bFlag)
    {
        // Unknown IDs are ignored. When the row is not marked IsStillShow and bFlag is true, its
        // ID is recorded for the collapsed indicator. If the row is currently shown, the dot is
        // set on the button at the same index in m_RunTimeObjList. The ID comparison keeps the
        // wrong button from being marked when the two lists are out of step, for example after
        // OnCloseMenu shrinks m_RunTimeDataList without rebuilding the button list.
        Tab_TopRightMenu tmpTlp = DataInstance<Tab_TopRightMenu>.Instance.GetDataById(nTopRightMenuId);
        if (tmpTlp == null)
        {
            return;
        }

        if (!tmpTlp.IsStillShow)
        {

            if (bFlag)
            {

                if (!m_RedPoinList.Contains(nTopRightMenuId))
                    m_RedPoinList.Add(nTopRightMenuId);
            }
        }

        if (m_RunTimeDataList.Contains(tmpTlp))
        {
            int nIndex = m_RunTimeDataList.IndexOf(tmpTlp);
            if (nIndex >= 0 && nIndex < m_RunTimeObjList.Count)
            {

                GameMenuItem itemObjScript = m_RunTimeObjList[nIndex];
                if (itemObjScript.MenuData.ID == nTopRightMenuId)
                {
                    if (bFlag)
                        itemObjScript.SetRedPointTrue();
                    else
                        itemObjScript.SetRedPointFalse();
                    return;
                }
            }
            else
            {
                // Reached when the row's index lies beyond the end of the button list.
                LogModule.ErrorLog("m_RunTimeObjList And m_RunTimeDataList Not Match");
            }

        }

    }


    /// <summary>
    /// Every configured limit must pass, and -1 disables a limit. LastGiftId requires the player to
    /// already have a FirstRechargeData record for that gift. Minimums are inclusive and maximums
    /// exclusive: with ShowLevelLimit 50 and ShowLevelLimitMax 80, levels 50 to 79 pass while 49
    /// and 80 fail. The VIP pair works the same way.
    /// </summary>
    bool CanShowItemByLvl(Tab_RMB vCurRMB)
    {
        bool resul = true;

        if (vCurRMB.LastGiftId != -1)
        {
            Tab_RMB vLastRMBTab = DataInstance<Tab_RMB>.Instance.GetDataById(vCurRMB.LastGiftId);
            if (vLastRMBTab != null)
            {
                int nFindId = GameManager.gameManager.PlayerDataPool.FirstRechargeData.FindIndex(delegate (WELTATROFirstRechargeData a)
                {
                    return a.RMBID == vLastRMBTab.ID;
                });
                if (nFindId < 0)
                {
                    resul = false;
                }
            }
        }

        if (vCurRMB.ShowLevelLimit > GameManager.gameManager.PlayerDataPool.AttrData.Level && vCurRMB.ShowLevelLimit != -1)
        {
            resul = false;
        }

        if (vCurRMB.ShowVipLimit > GameManager.gameManager.PlayerDataPool.VipLvl && vCurRMB.ShowVipLimit != -1)
        {
            resul = false;
        }

        if (vCurRMB.ShowLevelLimitMax <= GameManager.gameManager.PlayerDataPool.AttrData.Level && vCurRMB.ShowLevelLimitMax != -1)
        {
            resul = false;
        }

        if (vCurRMB.ShowVipLimitMax <= GameManager.gameManager.PlayerDataPool.VipLvl && vCurRMB.ShowVipLimitMax != -1)
        {
            resul = false;
        }

        return resul;
    }

    /// <summary>
    /// Default bounds of yesterday and tomorrow make an unset (-1) sale time always pass.
    /// Configured times are packed decimals: the leading digits give the year minus 2000, followed
    /// by two digits each for month, day, hour and minute, with seconds set to 0. Both comparisons
    /// are strict, so the exact on-sale or off-sale minute fails.
    /// </summary>
    bool CanShowItemByTime(Tab_RMB vCurRMB)
    {
        bool bTimeLogicCheck = false;

        DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
        DateTime onSaleDateTime = curDateTime.AddDays(-1);
        DateTime offSaleDateTime = curDateTime.AddDays(1);


        if (vCurRMB.OnSaleTime != -1)
        {
            onSaleDateTime = new DateTime((int)(vCurRMB.OnSaleTime / 100000000L + 2000), (int)(vCurRMB.OnSaleTime / 1000000L % 100), (int)(vCurRMB.OnSaleTime / 10000L % 100), (int)(vCurRMB.OnSaleTime / 100L % 100), (int)(vCurRMB.OnSaleTime % 100), 0);
        }

        if (vCurRMB.OffSaleTime != -1)
        {
            offSaleDateTime = new DateTime((int)(vCurRMB.OffSaleTime / 100000000L + 2000), (int)(vCurRMB.OffSaleTime / 1000000L % 100), (int)(vCurRMB.OffSaleTime / 10000L % 100), (int)(vCurRMB.OffSaleTime / 100L % 100), (int)(vCurRMB.OffSaleTime % 100), 0);
        }

        if (curDateTime > onSaleDateTime && curDateTime < offSaleDateTime)
            bTimeLogicCheck = true;

        if (bTimeLogicCheck)
        {
            // Open-server days are counted from 1, starting at midnight on the server's open date.
            // OpenServiceDayAct 3 requires now to be at or after midnight at the start of day 3,
            // which is the open date plus two days. EndServiceDayAct uses the same midnight, so
            // that check passes only up to the start of its day.
            DateTime tmp = GameManager.gameManager.ServerCfg.ServerOpenDate;
            DateTime tmpOpenServerDate = new DateTime(tmp.Year, tmp.Month, tmp.Day);
            if (vCurRMB.OpenServiceDayAct > 0)
            {
                DateTime tmpOpenServerSpec = tmpOpenServerDate.AddDays(vCurRMB.OpenServiceDayAct - 1);
                bTimeLogicCheck = curDateTime >= tmpOpenServerSpec;
            }

            if (bTimeLogicCheck && vCurRMB.EndServiceDayAct > 0)
            {
                DateTime tmpOpenServerSpec = tmpOpenServerDate.AddDays(vCurRMB.EndServiceDayAct - 1);
                bTimeLogicCheck = curDateTime <= tmpOpenServerSpec;
            }
        }

        return bTimeLogicCheck;
    }

    /// <summary>
    /// Without an MDId the item is hidden. Otherwise it is hidden once the stored count reaches
    /// LimitValue.
    /// </summary>
    bool CanShowItemByBuyTime(Tab_RMB vCurRMB)
    {
        bool resul = true;

        if (vCurRMB.MDId < 0)
        {
            resul = false;
        }
        else
        {
            int nDataValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
            if (nDataValue >= vCurRMB.LimitValue)
            {
                resul = false;
            }
        }

        return resul;
    }

    /// <summary>
    /// Refresh types 1, 2 and 3 store a packed value: value / 100 identifies the period and value %
    /// 100 the purchase count. The count applies only when the period equals what CheckRefreshTime
    /// returns. Example: 123405 with CheckRefreshTime returning 1234 gives 5 purchases, which fails
    /// when LimitValue is 5 or less. Types 4 and 5 use the raw value as the count. A missing MDId
    /// fails types 1 to 5; types -1, 0 and any other value pass.
    /// </summary>
    bool CanBuyItemByRefresh(Tab_RMB vCurRMB)
    {
        bool resul = true;

        int nMDValue = -1;
        int nCuteState = -1;



        switch (vCurRMB.RefreshType)
        {
            case 1:
                {
                    if (vCurRMB.MDId < 0) //没有配置对应刷新服务器时间的MDID，则跳过，不根据玩家购买记录判断
                    {
                        resul = false;
                        break;
                    }

                    nMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                    nCuteState = TimeCheckHelp.CheckRefreshTime(nMDValue / 1000, ERefreshType.Daily);

                    if (nMDValue / 100 == nCuteState)
                    {
                        int nCuteNum = nMDValue % 100;
                        if (nCuteNum >= vCurRMB.LimitValue)
                        {
                            resul = false;
                        }
                    }

                    break;
                }
            case 2:
                {
                    if (vCurRMB.MDId < 0) //没有配置对应刷新服务器时间的MDID，则跳过，不根据玩家购买记录判断
                    {
                        resul = false;
                        break;
                    }

                    nMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                    nCuteState = TimeCheckHelp.CheckRefreshTime(nMDValue / 1000, ERefreshType.Weekly);

                    if (nMDValue / 100 == nCuteState)
                    {
                        int nCuteNum = nMDValue % 100;
                        if (nCuteNum >= vCurRMB.LimitValue)
                        {
                            resul = false;
                        }
                    }
                    break;
                }
            case 3:
                {
                    if (vCurRMB.MDId < 0) //没有配置对应刷新服务器时间的MDID，则跳过，不根据玩家购买记录判断
                    {
                        resul = false;
                        break;
                    }

                    nMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                    nCuteState = TimeCheckHelp.CheckRefreshTime(nMDValue / 1000, ERefreshType.Month);

                    if (nMDValue / 100 == nCuteState)
                    {
                        int nCuteNum = nMDValue % 100;
                        if (nCuteNum >= vCurRMB.LimitValue)
                        {
                            resul = false;
                        }
                    }
                    break;
                }
            case 4:
            case 5:
                {
                    if (vCurRMB.MDId < 0) //没有配置对应刷新服务器时间的MDID，则跳过，不根据玩家购买记录判断
                    {
                        resul = false;
                        break;
                    }

                    nMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);


                    if (nMDValue >= vCurRMB.LimitValue)
                    {
                        resul = false;
                    }
                    break;
                }
            case -1:
                {
                    break;
                }
            case 0:
                {
                    break;
                }
            default:
                break;
        }

        return resul;
    }

    /// <summary>
    /// Writes menu 9, and sometimes menu 10, directly instead of returning a value, which is why
    /// its updatelst entry calls it without SetRedPoint. With no recharge yet
    /// (EMD_TotalRechargeMoney is 0), menu 9 is always lit. Otherwise it is lit when
    /// EMF_OpenFirstPunch_2 is unset, or when any of the gift, investment, card or shop flags
    /// holds.
    /// </summary>
    void CheckChongZhiRedPoint()
    {
        //VIP礼包红点
        bool bGnStatus = GameManager.gameManager.UpAndRedPointManager.CheckVipGiftRedPoint();

        //VIP投资计划红点
        bool bVipInvcestRedPoint = GameManager.gameManager.UpAndRedPointManager.CheckVipInvcestRedPoint();

        //充值投资计划红点
        bool bRealPayInvcestRedPoint = GameManager.gameManager.UpAndRedPointManager.CheckRealPayInvcestRedPoint();

        bool bSevenDayCardFlag = GameManager.gameManager.UpAndRedPointManager.CheckYueKaRedPoint();

        // True when its red point check holds. Otherwise it follows IsYuanBaoInvestOpen, but only
        // while IsOpenYuanBaoTouZi is still false.
        bool bYuanBaoInvestOpenFlag;

        if (!GameManager.gameManager.UpAndRedPointManager.CheckYuanBaoInvestRedPoint())
        {
            if (!GameManager.gameManager.PlayerDataPool.IsOpenYuanBaoTouZi)
                bYuanBaoInvestOpenFlag = GameManager.gameManager.UpAndRedPointManager.IsYuanBaoInvestOpen();
            else
                bYuanBaoInvestOpenFlag = false;
        }
        else
            bYuanBaoInvestOpenFlag = true;


        bool bYuanBaoInvestPlus = GameManager.gameManager.UpAndRedPointManager.CheckYuanBaoPlusInvestRedPoint()
            || (!GameManager.gameManager.PlayerDataPool.IsOpenYuanBaoTouZiPlus && GameManager.gameManager.UpAndRedPointManager.IsYuanBaoInvestPlusOpen());


        bool bRechargeGiftFlag = GameManager.gameManager.UpAndRedPointManager.CheckRechargeGiftRedPoint();

        //BOSS投资开启
        bool bBossInvestOpenFlag = GameManager.gameManager.UpAndRedPointManager.CheckBOSSInvestRedPoint()
            || (!GameManager.gameManager.PlayerDataPool.IsOpenBOSSTouZi && GameManager.gameManager.UpAndRedPointManager.IsBOSSInvestOpen());

        //开服优惠礼包
        bool bKaiFuFirstPunchStatus = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney) == 0;

        //开服福利
        bool bKaiFuWelfareStatus = false;


        //红点逻辑
        bool bKaifuGiftLogicCheck = true;
        // Bits 1, 2 and 3 of EMD_OpenFirstPunch must all be set for the check to stay true; bit 0
        // is not tested. Example: 14 (binary 1110) keeps it true, while 6 (0110) clears it because
        // bit 3 is 0.
        for (int i = 1; i <= 3; i++)
        {
            if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OpenFirstPunch) & (1 << i)) == 0)
            {
                bKaifuGiftLogicCheck = false; //如果未买已开服优惠礼包，则仅播放开服优惠礼包红点
                break;
            }
        }

        bool bTimeLogicCheck = (!bKaiFuFirstPunchStatus);

        bool bShopLogicCheck = false;

        bool bCountLogicCheck = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_OpenFirstPunch_2);

        // The shop scan runs only after a first recharge. It looks for the first shop 2 item that
        // passes the level and time filters (plus the purchase-count filter for refresh types 4
        // and 5), has its own red point flag, and can still be bought. If none is found,
        // bTimeLogicCheck is cleared.
        if (bTimeLogicCheck)
        {
            List<Tab_RMB> tmpListRMB = DataInstance<Tab_RMB>.Instance.ListData;
            for (int i = 0; i < tmpListRMB.Count; i++)
            {
                Tab_RMB tmpRMB = tmpListRMB[i];
                if (tmpRMB == null || tmpRMB.ShopId != 2 || !CanShowItemByLvl(tmpRMB) || !CanShowItemByTime(tmpRMB))
                    continue;
                //时间逻辑判断，首先，限购判断是否显示
                if (tmpRMB.RefreshType == 4 ||
                    tmpRMB.RefreshType == 5)
                {
                    if (!CanShowItemByBuyTime(tmpRMB)) //同理，根据刷新类型检查限购间隔，不显示的话检查下一个条目
                        continue;
                }

                //是否显示红点
                bool bShowRedPoint = GameManager.gameManager.PlayerDataPool.GetRMBRedPoint(tmpRMB.ID);
                if (bShowRedPoint) //如果满足可以显示红点就检查一下可不可以买
                {
                    if (CanBuyItemByRefresh(tmpRMB)) //还有购买次数
                    {
                        bShopLogicCheck = true;
                        break;
                    }
                }
            }
        }

        if (!bShopLogicCheck) //检查一下商品里买到的东西够不够组成按钮，不够就不显示开服优惠礼包
        {
            bTimeLogicCheck = false;
        }



        bool resul = false;

        if (bKaiFuFirstPunchStatus)
        {
            resul = true;
        }
        else
        {

            if (bCountLogicCheck)
            {
                if (
                bGnStatus |
                bVipInvcestRedPoint |
                bRealPayInvcestRedPoint |
                bSevenDayCardFlag |
                bRechargeGiftFlag |
                bYuanBaoInvestOpenFlag |
                bYuanBaoInvestPlus |
                bTimeLogicCheck |
                bBossInvestOpenFlag)
                {
                    resul = true;
                }
            }
            else
            {
                resul = true;
            }
            // When any of the three gift bits is unset, menu 10 is written with
            // bKaiFuWelfareStatus, which this method leaves false.
            if (!bKaifuGiftLogicCheck) {
                SetRedPoint(10, bKaiFuWelfareStatus);
            }
        }

        SetRedPoint(9, resul);
    }


    /// <summary>
    /// 其他领取福利红点检测
    /// </summary>
    public bool CheckRedPoint_WishXH()
    {
        // Needs function bits 141 and 195, and at least one free wish remaining.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 141)) return false;

        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 195)) return false;   //幸运许愿 功能开启
        if (GameManager.gameManager.PlayerDataPool.WishXHFreeCount > 0) //存在免费许愿
            return true;
        return false;

    }

    public bool ShowShenWangZhanLing()
    {

        return GameManager.gameManager.PlayerDataPool.ShenWangZhanLingData.IsShowZhanLingMenu();
    }

    //远航战令的红点，充值可领取，任务完成可领取，五级豪礼可领取
    public bool ShenWangZhanLingRedPoint()
    {
        return GameManager.gameManager.PlayerDataPool.ShenWangZhanLingData.CanShowZhanLingRedPoint();
    }

    /// <summary>
    /// 其他领取福利红点检测
    /// </summary>
    bool IsOpenRewardSurvey()
    {
        // Open while function bit 508 is set and SurveyRewardState is not 2.
        bool isFucOpen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 508);
        bool isReward = GameManager.gameManager.PlayerDataPool.SurveyRewardState == 2;
        return isFucOpen && !isReward;
    }

    /// <summary>
    /// 神界历练开启判断
    /// </summary>
    bool IsOpenShenWangLiLian()
    {
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 187))    //神界历练
        {
            return true;
        }
        return false;
    }

    bool IsOpenDingShiBaoXiang()
    {
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 504))    //定时宝箱
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 开服集字判断
    /// </summary>
    bool IsOpenKaiFuJiZi()
    {
        long tmpEndLong = GameManager.gameManager.PlayerDataPool.CollectActivityEnd;
        if (tmpEndLong > 0)
        {
            DateTime tmpEndTime = new DateTime(tmpEndLong);
            DateTime nowTime = ServerTimeHelper.GetCurDateTime();
            if (nowTime <= tmpEndTime)
                return true;
        }
        return false;
    }

    /// <summary>
    /// 等级礼包开启
    /// </summary>
    bool IsOpenLevel()
    {
        // Level 30 or above; the sign-in check below uses level 60.
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 30)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Hidden only when EMD_OnlineRewardNum is exactly 1023. Any other value, including 0, counts
    /// as open.
    /// </summary>
    bool IsOpenOnLine()
    {
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OnlineRewardNum) == 1023)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 签到礼包开启
    /// </summary>
    bool IsOpenSign()
    {
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 60)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 身契认主
    /// </summary>
    bool IsOpenShenQiRenZhu()
    {
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 145))    //神契认主
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 福利开启：红点检测
    /// </summary>
    bool CheckRedPoint_FuLi()
    {

        // Needs function bit 53. It then returns true at the first sub-feature that is open and
        // has its own red point, and skips the later checks. The order affects only how many
        // checks run, not the result.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 53))    //福利
        {
            return false;
        }

        if (IsOpenKaiFuJiZi() && GameManager.gameManager.UpAndRedPointManager.CheckKaiFuJiZiRedPoint())
        {
            return true;
        }

        if (IsOpenShenWangLiLian() && GameManager.gameManager.UpAndRedPointManager.CheckShenWangLiLian())
        {
            return true;
        }
        if (IsOpenDingShiBaoXiang() && GameManager.gameManager.UpAndRedPointManager.CheckDingShiBaoXiang())
        {
            return true;
        }
        if (IsOpenSign() && GameManager.gameManager.UpAndRedPointManager.CheckSignRedPoint())
        {
            return true;
        }
        if (IsOpenShenQiRenZhu() && GameManager.gameManager.UpAndRedPointManager.CheckShenQiRenZhu())
        {
            return true;
        }
        if (IsOpenOnLine() && GameManager.gameManager.UpAndRedPointManager.CheckOnLineRedPoint())
        {
            return true;
        }
        if (IsOpenLevel() && GameManager.gameManager.UpAndRedPointManager.CheckLevelGift())
        {
            return true;
        }

        if(IsOppoChannel() && GameManager.gameManager.UpAndRedPointManager.CheckOppoRedPoint()){
            return true;
        }
        if (IsOpenRewardSurvey() && GameManager.gameManager.UpAndRedPointManager.CheckRewardSurveyRedPoint())
        {
            return true;
        }


        return false;
    }
    /// <summary>
    /// 点仙功能开启：红点检测，首充，vip投资，特权礼包，充值投资
    /// </summary>
    bool CheckShangChengTabRedPoint()
    {
        return GameManager.gameManager.UpAndRedPointManager.CheckShangChengTab();
    }

    /// <summary>
    /// 迷雾幻境红点开启
    /// </summary>
    public bool CheckTowerRadPoint()
    {
        // Looks one floor ahead of EMD_CurTowerId. It lights only when the player's combat value
        // meets that floor's RecommendPower and Utils.IsTowerConditionLevel accepts it. A current
        // ID of 0 maps to 101, and a next floor ending in 9 jumps to floor 1 of the next hundred.
        // Examples: 103 gives 104, 108 gives 201, and 0 gives 101. A missing table row gives
        // false.
        if (GameManager.gameManager.PlayerDataPool.IsTowerRedPoint)
        {
            bool isReady = false;
            int nowTowerId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_CurTowerId);
            int nextId = nowTowerId + 1;
            if (nextId == 1)
            {
                nextId = 101;
            }
            if (nextId % 100 == 9)    //下一层是boss
            {
                nextId = (nowTowerId + 100) / 100 * 100 + 1;// 下一个大关卡的第一层
            }
            Tab_CopySceneTower nextInfo = DataInstance<Tab_CopySceneTower>.Instance.GetDataById(nextId);
            if (nextInfo != null)
            {
                if (GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= nextInfo.RecommendPower && Utils.IsTowerConditionLevel(nextInfo))
                {
                    isReady = true;
                }
            }
            return isReady;
        }

        return false;
    }

    /// <summary>
    /// 精气时间奖励
    /// </summary>
    public bool CheckOffLineRewardRedPoint()
    {
        // Needs function bit 155, then reports the pool's offline reward flag.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 155))    //离线收益BitID
        {
            return false;
        }
        return GameManager.gameManager.PlayerDataPool.IsOfflineRewardRedPoint;
    }

    /// <summary>
    /// Compares the channel string with a fixed value. The result gates row 23 and one check in
    /// CheckRedPoint_FuLi.
    /// </summary>
    bool IsOppoChannel(){
        return ChanConnector.GetChannelId() == "1219";
    }

    bool CheckRedPoint_KaiFu()
    {
        if (GameManager.gameManager.PlayerDataPool.KaiFuActivityData.CheckKaiFuPaiHangRedPoint())        //开服排行
            return true;
        return false;
    }

    /// <summary>
    /// 红点检测：战甲
    /// </summary>
    bool CheckRedPoint_ZhanJia()
    {
        // Returns true at once while ZhanJia is not yet opened, and false for seasons below 2.
        // Beyond that, the result comes from the painting reward and mission checks.
        if (!GameManager.gameManager.PlayerDataPool.IsOpenZhanJia) return true;
        if (GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurrSeasonId < 2) return false;

        bool isShowAct = false;
        Tab_CopySceneLimit limitTab = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(1600);
        if (limitTab != null)
        {
            // Unpacks the daily attendance value as period (value / 100) and count (value % 100);
            // a stale period counts as 0 attendances. Example: 123402 with a current period of
            // 1234 gives 2, so isShowAct holds when AttendTimes is above 2.
            int nPunchBaseMdValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Garrevex.EMissionDataId)limitTab.MDId);
            int nPunchBaseState = TimeCheckHelp.CheckRefreshTime(nPunchBaseMdValue / 100, ERefreshType.DailyAtFive);
            int nPunchDailyValue = (nPunchBaseMdValue / 100 == nPunchBaseState) ? nPunchBaseMdValue % 100 : 0;
            if (limitTab.AttendTimes > nPunchDailyValue)
            {
                isShowAct = true;
            }
        }

        bool isRed = GameManager.gameManager.PlayerDataPool.ZhanJiaData.CheckZhanJiaPaintingRewardRedPoint()
            || GameManager.gameManager.PlayerDataPool.ZhanJiaData.CheckZhanJiaPaintingMissionRedPoint(-1);//判定“领奖”和“任务完成”
        return (!GameManager.gameManager.PlayerDataPool.IsOpenZhanJia && isShowAct) || isRed;
    }

    /// <summary>
    /// 探索神域点红点
    /// </summary>
    bool CheckShenYuRedPoint()
    {
        return GameManager.gameManager.UpAndRedPointManager.CheckShenYuRedPoint();
    }
    /// <summary>
    /// 神域寻宝
    /// </summary>
    bool CheckMoYuRedPoint()
    {
        return GameManager.gameManager.PlayerDataPool.ShenYuData.RacingRewardRedPoint();
    }

    /// <summary>
    /// 红点检测：投资
    /// </summary>
    bool CheckTouZiRedPoint()
    {
        return GameManager.gameManager.UpAndRedPointManager.GMHaoLiRedPoint() ||
            GameManager.gameManager.UpAndRedPointManager.CheckRealPayInvcestRedPoint();
    }

    /// <summary>
    /// 天机宝阁红点开启
    /// </summary>
    bool CheckTianJiBoxRedPoint()
    {
        return GameManager.gameManager.PlayerDataPool.TianJiBaoGeRedPoint;
    }
    #endregion


    #region 每分钟更新检查
    /// <summary>
    /// 开始检查
    /// </summary>
    void StartCheck()
    {
        // Creates the repeating timer whose callback arms a rebuild through
        // OnEveryMinuteExecute_Timer, and keeps its ID in m_TimerID.
        m_TimerID = CreateAndAddTimer(0, 60, -1, false, OnEveryMinuteExecute_Timer, null, null, null);
    }

    /// <summary>
    /// Sets the event flag and arms a rebuild. While the flag stays set, Update's
    /// IsEventTriggerUpdate re-arms at most once per second, until the rebuild clears the flag.
    /// </summary>
    void OnEventTriggerUpdate()
    {
        mIsEventTrigger = true;
        UpdateMinuteExecute();
    }

    bool mIsEventTrigger = false;
    float lastTriggerUpdateTime = 0f;

    /// <summary>
    /// The one-second gap is measured from the last time this returned true, not from when the
    /// event fired.
    /// </summary>
    bool IsEventTriggerUpdate()
    {
        if (mIsEventTrigger && Time.time - lastTriggerUpdateTime > 1f)
        {
            lastTriggerUpdateTime = Time.time;
            return true;
        }
        return false;
    }

    bool m_IsUpdating = false;
    float nextUpdateTime = -1f;
    void OnEveryMinuteExecute_Timer(object o)
    {
        m_IsUpdating = true;
        UpdateMinuteExecute();
    }
    /// <summary>
    /// Only schedules the rebuild: it sets nextUpdateTime one second ahead unless a rebuild is
    /// already pending, in which case the existing deadline stands. Example: calls at 10.0 and 10.5
    /// lead to a single rebuild just after 11.0.
    /// </summary>
    void UpdateMinuteExecute()
    {
        if (nextUpdateTime > 0f)
        {
            return;
        }
        nextUpdateTime = Time.time + 1f;

    }

    /// <summary>
    /// All triggers are cleared before the open check, so triggers that arrive while the menu is
    /// collapsed are dropped; OnOpenMenu does its own rebuild. Event_ControlMenuEffect is fired
    /// with false before the shown list changes.
    /// </summary>
    void RealUpdateMinuteExecute()
    {
        nextUpdateTime = -1f;
        m_IsUpdating = false;
        mIsEventTrigger = false;

        if (!m_IsOpen)
            return;

        CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect, false);
        UpdateMenuList();
        UpdateListBySort();
        CheckAllRedPoint();
    }

    /// <summary>
    /// Parks every active button at m_ClosePos, then rebuilds m_RunTimeObjList index for index from
    /// m_RunTimeDataList. Each button is re-initialised with the current open state and sorted into
    /// a row by RowNum: 0 is the first row, any other value the second. Each row is sorted by
    /// SortId and placed leftward from the root.
    /// </summary>
    void UpdateListBySort()
    {
        m_RunTimeObjList.Clear();
        for (int i = 0; i < m_GameMenuList.Count; ++i)
        {
            if (m_GameMenuList[i].gameObject.activeSelf)
                m_GameMenuList[i].gameObject.transform.localPosition = m_ClosePos;
        }

        for (int i = 0; i < m_RunTimeDataList.Count; ++i)
        {
            // Every row in m_RunTimeDataList comes from m_GameMenuList, so each one resolves to a
            // button here.
            m_RunTimeObjList.Add(GetGameMenuItem(m_RunTimeDataList[i].ID));
        }

        vFistRowList.Clear();
        vSecondRowList.Clear();
        int nTotalCount = m_RunTimeObjList.Count;


        for (int i = 0; i < nTotalCount; ++i)
        {
            GameMenuItem tmpObj = m_RunTimeObjList[i];
            tmpObj.InitItem(m_RunTimeDataList[i], m_IsOpen);
            if (m_FirstOpenItemList.Contains(tmpObj.MenuData.ID))
            {
                tmpObj.PlayFirstShowTween();
                m_FirstOpenItemList.Remove(tmpObj.MenuData.ID);
            }

            if (tmpObj.MenuData.RowNum == 0)
            {
                vFistRowList.Add(tmpObj);
            }
            else
            {
                vSecondRowList.Add(tmpObj);
            }
        }


        vFistRowList.Sort(delegate (GameMenuItem left, GameMenuItem right)
        {
            return left.MenuData.SortId - right.MenuData.SortId;
        });

        vSecondRowList.Sort(delegate (GameMenuItem left, GameMenuItem right)
        {
            return left.MenuData.SortId - right.MenuData.SortId;
        });

        // With both offsets at 0, all three branches below give the same result: first-row item i
        // sits at x = -i * COMMON_WIDTH, y = -1, with Index 10 + i. With COMMON_WIDTH 66, the
        // third item (i = 2) lands at x = -132. TweenPosition.from gets the same point, so tweens
        // start from the laid-out slot.
        int COUNT = vFistRowList.Count;
        //设置一下位置：x = -index * 间隔宽度 + index == 1 ? 小偏移量 : 0， y = 行数 * 间隔高度
        int ME_OFFSET = 0;
        //Show按钮的特殊位置处理
        int CS_OFFSET = 0;

        int OFFSET_Y = -1;
        for (int i = 0; i < COUNT; ++i)
        {
            if (i > 1)
            {
                vFistRowList[i].transform.localPosition = new Vector3(-i * COMMON_WIDTH + CS_OFFSET, OFFSET_Y, 0);
                vFistRowList[i].TweenPosition.from = new Vector3(-i * COMMON_WIDTH + CS_OFFSET, OFFSET_Y, 0);
                vFistRowList[i].Index = 10 + i;
            }
            if (i == 1)
            {
                vFistRowList[i].transform.localPosition = new Vector3(-i * COMMON_WIDTH + ME_OFFSET, OFFSET_Y, 0);
                vFistRowList[i].TweenPosition.from = new Vector3(-i * COMMON_WIDTH + ME_OFFSET, OFFSET_Y, 0);
                vFistRowList[i].Index = 10 + i;
            }
            else
            {
                vFistRowList[i].transform.localPosition = new Vector3(-i * COMMON_WIDTH, OFFSET_Y, 0);
                vFistRowList[i].TweenPosition.from = new Vector3(-i * COMMON_WIDTH, OFFSET_Y, 0);
                vFistRowList[i].Index = 10 + i;
            }
        }

        // The second row uses y = -COMMON_HEIGHT (-70 after InitInspector) and Index 20 + i, with
        // the same x steps as the first row.
        COUNT = vSecondRowList.Count;

        for (int i = 0; i < COUNT; ++i)
        {
            if (i == 0)
            {
                vSecondRowList[i].transform.localPosition = new Vector3(-i * COMMON_WIDTH, -COMMON_HEIGHT, 0);
                vSecondRowList[i].TweenPosition.from = new Vector3(-i * COMMON_WIDTH, -COMMON_HEIGHT, 0);
                vSecondRowList[i].Index = 20 + i;
            }
            else if (i == 1)
            {
                vSecondRowList[i].transform.localPosition = new Vector3(-i * COMMON_WIDTH + ME_OFFSET, -COMMON_HEIGHT, 0);
                vSecondRowList[i].TweenPosition.from = new Vector3(-i * COMMON_WIDTH + ME_OFFSET, -COMMON_HEIGHT, 0);
                vSecondRowList[i].Index = 20 + i;
            }
            else
            {
                vSecondRowList[i].transform.localPosition = new Vector3(-i * COMMON_WIDTH + CS_OFFSET, -COMMON_HEIGHT, 0);
                vSecondRowList[i].TweenPosition.from = new Vector3(-i * COMMON_WIDTH + CS_OFFSET, -COMMON_HEIGHT, 0);
                vSecondRowList[i].Index = 20 + i;
            }
        }
        m_MenuRoot.transform.localPosition = new Vector3(225, 0, 0); //调参使x为左边距225
    }

    /// <summary>
    /// Acts on the first button whose FunctionBaseID matches. Its bubble is shown only if
    /// ParamList[2] is positive, and the search stops at that button either way, so ParamList needs
    /// at least three entries.
    /// </summary>
    void ShowFunctionQiPao(int functionId)
    {
        for (int i = 0; i < m_GameMenuList.Count; i++)
        {
            GameMenuItem gameMenuItem = m_GameMenuList[i];
            Tab_TopRightMenu tmpData = gameMenuItem.MenuData;
            if (tmpData.FunctionBaseID == functionId)
            {
                if (tmpData.ParamList[2] > 0)
                {
                    gameMenuItem.SetQiPao(true);
                }
                break;
            }
        }
    }

    bool m_ActivityRedPointFlag = false;
    /// <summary>
    /// The flag matters only while the menu is collapsed. RefresnRedPoint clears it when it
    /// summarises an open menu.
    /// </summary>
    void SetActivityRedPointFlag(bool bShow)
    {
        m_ActivityRedPointFlag = bShow; ;
    }
    #endregion

    bool CheckVIPHaoLiRedPoint()
    {
        return GameManager.gameManager.UpAndRedPointManager.CheckVIPHaoLiRedPoint();
    }

    bool CheckNewFirstRedPoint()
    {
        return GameManager.gameManager.UpAndRedPointManager.NewFirstRedPoint();
    }

    #region 社交按钮
    /// <summary>
    /// The close background only hides the panel; SetCommunityActvity toggles it.
    /// </summary>
    private void OnCloseBtnClick()
    {
        m_DropPanel.SetActive(false);
    }

    void SetCommunityActvity()
    {
        if (m_DropPanel.activeSelf)
        {
            m_DropPanel.SetActive(false);
        }
        else
        {
            m_DropPanel.SetActive(true);
        }
    }

    /// <summary>
    /// Each social button plays the same click sound before handing off to ChanConnector.
    /// </summary>
    void FansBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        ChanConnector.OpenFBFanGroup();
    }

    void LineBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        ChanConnector.OpenLineComunity();
    }

    void QuestionBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        ChanConnector.ShowQuestion();
    }
    #endregion

    #region 开服活动
    bool isOpenKaiFuPanel(){
        return TopRightActivityData.IsOpenKaiFuPanel();
    }
    #endregion

    /// <summary>
    /// Shown until every new first-recharge reward has been taken.
    /// </summary>
    bool isShowShouChong()
    {
        return !TopRightActivityData.IsGetAllNewShouChongReward();
    }


    /// <summary>
    /// Function bit 1006 gates row 62.
    /// </summary>
    bool IsShowBossGaoBao() 
    {
        return BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 1006);
    }

    #region Vip红点
    bool CheckBaiWanHaoLiRedPoint()
    {
        return GameManager.gameManager.UpAndRedPointManager.BaiWanHaoLiRedPoint();
    }

    #endregion
    /// <summary>
    /// These three forward to TopRightActivityData. Each gates one row ID in UpdateMenuList: 54, 56
    /// and 51.
    /// </summary>
    bool isShowVipHaoli()
    {
        return TopRightActivityData.IsShowVipHaoli();
    }
    bool isShowForeverVIP()
    {
        return TopRightActivityData.IsShowForeverVIP();
    }
    bool isShowShenWangZhanJia() {
        return TopRightActivityData.IsShowShenWangZhanJia();
    }

    /// <summary>
    /// Shown while GetSevenMaxDays is below 14, and after that for as long as a seven-day red point
    /// remains.
    /// </summary>
    bool isShowSevenDays() {
        return TopRightActivityData.GetSevenMaxDays() < 14 || TopRightActivityData.SevenDaysRedPoint();
    }
}
