using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class TopRightActivityMenuUILogic : ComponentBase
{
    /// <summary>
    /// Filled by InitInspector from the attribute object list by position; m_ItemRoot is the
    /// template cloned for every menu button and every drop-grid button.
    /// </summary>
    private GameObject m_MenuRoot;
    private GameObject m_ItemRoot;
    private Transform m_DropPanel;
    private GameObject m_DropListRoot;
    private UISprite m_DropBgSprite;
    private UIGrid m_DropGrid;
    /// <summary>
    /// Pool of every menu button created by AddMenuItem, shown or parked; nothing in this class
    /// removes entries, so it only grows.
    /// </summary>
    private List<ActivityMenuItem> m_ActivityMenuList;
    /// <summary>
    /// Rows to show, in button order. Checkers append to it during a pass, RecycleItem and
    /// SetDropBtn take rows out, and each rebuild sorts it by SortWeight.
    /// </summary>
    private List<Tab_ActivityBase> m_RunTimeDataList;
    /// <summary>
    /// Scratch list that AddYunYingActivity rebuilds on every pass for IDs 1003 to 1008 before
    /// appending it to m_RunTimeDataList.
    /// </summary>
    private List<Tab_ActivityBase> m_YunYingActivityList;
    /// <summary>
    /// Filled by OnOpenMenu and OnCloseMenu just before StartTweenEffect reads it, so it only holds
    /// the rows of the latest open or close.
    /// </summary>
    private List<Tab_ActivityBase> m_TmpDataList;      //临时List
    private List<AcBaseMenu> m_AcBaseMenuList;              //菜单对象列表
    /// <summary>
    /// Static, so every instance shares it. InitDropData replaces it with a new list, and
    /// SetDropBtn refills it with the child IDs now shown in the drop grid, which
    /// UpdateActivityList then leaves out of the main row.
    /// </summary>
    private static List<int> m_DropOpendedID;
    /// <summary>
    /// Every non-negative child ID listed by the parent rows in m_DropMenuID, gathered once in
    /// InitDropData and used by SetDropBtn to spot child rows.
    /// </summary>
    private List<int> m_InitDropListID;
    private int m_DropListItemCount;
    /// <summary>
    /// m_DropDataList holds the child rows that SetDropBtn took out of m_RunTimeDataList.
    /// m_DropObjList holds the grid items bound to them, which also join the red-point rounds in
    /// Update.
    /// </summary>
    private List<Tab_ActivityBase> m_DropDataList;
    private List<ActivityMenuItem> m_DropObjList;
    /// <summary>
    /// Parent button whose drop list is open; null when none is open. CloseDropList clears it.
    /// </summary>
    private ActivityMenuItem m_ShowDropRootItem;
    /// <summary>
    /// Parent clicked while another list was visible; after the close tween ends, OnFinished
    /// replays the request with m_CacheAnchors.
    /// </summary>
    private ActivityMenuItem m_CacheItem;
    private DropListAnchors m_CacheAnchors;

    /// <summary>
    /// Cleared in OnEnable, which Awake calls before any Update has laid out buttons.
    /// </summary>
    private bool m_First = true;                       //是否第一次打开面板
    /// <summary>
    /// Weekday from server time on a 1 (Monday) to 7 (Sunday) scale. Stays -1 until the first
    /// rebuild or PreviewCheck sets it.
    /// </summary>
    private int m_DayOfWeek = -1;

    /// <summary>
    /// The six objects are read by index, so their order in the attribute list must match these
    /// assignments, and a list with fewer than six entries throws.
    /// </summary>
    private void InitInspector()
    {
        m_ActivityMenuList = new List<ActivityMenuItem>();
        m_RunTimeDataList = new List<Tab_ActivityBase>();
        m_YunYingActivityList = new List<Tab_ActivityBase>();
        m_TmpDataList = new List<Tab_ActivityBase>();

        var list = GetAttrList().m_lstGameObj;
        m_MenuRoot = list[0];
        m_ItemRoot = list[1];
        m_DropPanel = list[2].transform;
        m_DropListRoot = list[3];
        m_DropBgSprite = list[4].GetComponent<UISprite>();
        m_DropGrid = list[5].GetComponent<UIGrid>();
    }

    /// <summary>
    /// Order matters: InitInspector must come before InitDropData, which hides m_DropListRoot.
    /// OnEnable is called directly here so handlers, the AcBaseMenu entries and a pending check
    /// exist before the first Update.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        InitDropData();

        m_RunTimeDataList.Clear();
        // Pre-creates ten parked buttons, so early layouts reuse pool items instead of cloning
        // during play.
        for (int i = 0; i < 10; ++i)
        {
            AddMenuItem();
        }

        OnEnable();
        CreateUpdateTimer(UpdateTimerType.FRAME);
        InitActLst();
    }

    private ActivityTimeManager ActivityTimeManage
    {
        get { return GameManager.gameManager.PlayerDataPool.ActivityTimeManager; }
    }

    private TopRightActivityData TopRightActivityData
    {
        get { return GameManager.gameManager.PlayerDataPool.TopRightActivityData; }
    }
    /// <summary>
    /// Clones m_ItemRoot under m_MenuRoot and parks the clone at (5000, 5000), the position
    /// GetMenuItem treats as free.
    /// </summary>
    private ActivityMenuItem AddMenuItem()
    {
        GameObject objAdd = NGUITools.AddChild(m_MenuRoot, m_ItemRoot, false);
        var item = CheckAndAddComp<ActivityMenuItem>(objAdd, true);
        m_ActivityMenuList.Add(item);
        objAdd.transform.localPosition = ver5000X5000;
        return item;
    }

    /// <summary>
    /// Time.time at which Update next requests a rebuild; both Update and UpdateActMenu push it 60
    /// seconds ahead.
    /// </summary>
    private float m_fLastMinute = 0;
    /// <summary>
    /// Earliest Time.time at which the next red-point round may start.
    /// </summary>
    private float mNextUpdateTime = 0;
    /// <summary>
    /// Position in menuItems of the next item whose Update runs.
    /// </summary>
    private int UpdateIdx = 0;
    private Vector3 ver5000X5000 = new Vector3(5000, 5000, 0);
    /// <summary>
    /// Snapshot of drop items followed by menu items, retaken at the start of every red-point round
    /// so newly created buttons are picked up.
    /// </summary>
    private List<ActivityMenuItem> menuItems = new List<ActivityMenuItem>(20);
    /// <summary>
    /// When true, the next eligible frame retakes the snapshot instead of updating an item.
    /// </summary>
    private bool RecheckRedPoint = true;
    /// <summary>
    /// Up to three things happen per frame: a click or touch outside may close the drop list,
    /// UpdateActMenu advances the checker pass, and one item's Update runs for red points.
    /// </summary>
    public override void Update()
    {
        if (!DataOpt.IsInit)
            return;
        // While the menu is collapsed nothing below runs, so no checker or rebuild happens until
        // OnOpenMenu sets m_IsOpen again.
        if (!m_IsOpen)
        {
             return;
        }

        // Also runs when no parent is recorded but the root is still active, for example while the
        // closing tween plays.
        if (m_ShowDropRootItem != null || m_DropListRoot.activeSelf)
        {
            CheckToClose();
        }

        // Once a minute this requests a full rebuild. The rebuild itself waits in UpdateActMenu
        // until the current checker pass is done.
        if (m_fLastMinute < Time.time)
        {
            m_fLastMinute = Time.time + 60;
            EvenyMinuteCheck();
        }
        // Runs on every frame; only the red-point part below is throttled by mNextUpdateTime.
        UpdateActMenu();
        if (Time.time < mNextUpdateTime)
        {
            return;
        }
        // A round costs one frame for the snapshot plus one frame per item. With 3 drop items and
        // 12 menu items that is 16 frames, followed by at least one second before the next round.
        if (RecheckRedPoint)
        {
            menuItems.Clear();
            menuItems.AddRange(m_DropObjList);
            menuItems.AddRange(m_ActivityMenuList);
            UpdateIdx = 0;
            RecheckRedPoint = false;
            return;
        }

        UpdateIdx %= menuItems.Count;
        if (UpdateIdx < menuItems.Count)
        {
            var item = menuItems[UpdateIdx];
            // Null entries are skipped but still count toward the round.
            if (item!=null)
            {
                item.Update();
            }
            ++UpdateIdx;
        }

        // Reaching the end starts the one-second pause and flags a fresh snapshot, so buttons
        // added by layout changes join the next round.
        if (UpdateIdx == menuItems.Count)
        {
            RecheckRedPoint = true;
            mNextUpdateTime = Time.time + 1f;
        }
    }

    /// <summary>
    /// EvenyMinuteCheck only raises a flag; the rebuild happens in a later Update. Because m_First
    /// is cleared right after, the !m_First test in UpdateActivityList already passes at the first
    /// layout, and newly bound buttons play PlayFirstOpenTween.
    /// </summary>
    public override void OnEnable()
    {
        EvenyMinuteCheck();
        m_First = false;
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateActivityMenu, EvenyMinuteCheck);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdatePreActivityMenu, PreviewCheck);
        // Lets other code send a button back to the pool through RecycleItem.
        CEventManager.Instance.RegisterEvent<ActivityMenuItem>(EEventType.Event_RecyleActivityMenu, RecycleItem);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnMenuOpen, OnOpenMenu);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnMenuClose, OnCloseMenu);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnGCServerConfigBack, RefreshConfigVar);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateActivityMenuRedPoint, UpdateActivityMenuRedPoint);
        CEventManager.Instance.RegisterEvent<ActivityMenuItem, DropListAnchors>(EEventType.Event_TopRightDropListBtn, OnShowDropList);
        // Rebuilt on each enable because OnDisable nulls m_AcBaseMenuList through ResetConfigVar.
        InitConfigVar();
    }

    /// <summary>
    /// Removes the same handler set that OnEnable registers. After ResetConfigVar,
    /// CheckConfigAcBaseMenu does nothing until the next OnEnable.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateActivityMenu, EvenyMinuteCheck);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdatePreActivityMenu, PreviewCheck);
        CEventManager.Instance.UnRegisterEvent<ActivityMenuItem>(EEventType.Event_RecyleActivityMenu, RecycleItem);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnMenuOpen, OnOpenMenu);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnMenuClose, OnCloseMenu);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnGCServerConfigBack, RefreshConfigVar);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateActivityMenuRedPoint, UpdateActivityMenuRedPoint);
        CEventManager.Instance.UnRegisterEvent<ActivityMenuItem, DropListAnchors>(EEventType.Event_TopRightDropListBtn, OnShowDropList);
        ResetConfigVar();
    }

    /// <summary>
    /// Reuses OnDisable, so handlers are also unregistered when the component is destroyed.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Expanded or collapsed state, read by Update, both UpdateActivityList overloads and
    /// UpdateActivityMenuRedPoint.
    /// </summary>
    bool m_IsOpen = true;
    /// <summary>
    /// Only a change from collapsed to open requests a rebuild and plays the open tween. The drop
    /// list is closed on every call, even when the menu was already open.
    /// </summary>
    private void OnOpenMenu()
    {
        if (!m_IsOpen)
        {
            m_IsOpen = true;
            EvenyMinuteCheck();
            m_TmpDataList.Clear();
            for (int index = 0; index < m_ActivityMenuList.Count; index++)
            {
                var menuItem = m_ActivityMenuList[index];
                // Collects shown (not parked) buttons that are bound to a row, in active time and
                // not marked IsStillShow. IsStillShow rows are laid out even while collapsed, so
                // they are left out of the tween.
                if (menuItem.transform.localPosition.y != 5000 && menuItem.ActivityData != null && menuItem.IsActiveTime && !menuItem.ActivityData.IsStillShow)
                {
                    m_TmpDataList.Add(menuItem.ActivityData);
                }
            }
            StartTweenEffect(true);
        }

        CloseDropList();
    }

    /// <summary>
    /// Uses the same filter as OnOpenMenu. Once m_IsOpen is false, Update returns early, so no
    /// checker or rebuild runs while collapsed.
    /// </summary>
    private void OnCloseMenu()
    {
        if (m_IsOpen)
        {
            m_IsOpen = false;
            m_TmpDataList.Clear();
            for (int index = 0; index < m_ActivityMenuList.Count; index++)
            {
                var menuItem = m_ActivityMenuList[index];
                if (menuItem.transform.localPosition.y != 5000 && menuItem.ActivityData != null && menuItem.IsActiveTime && !menuItem.ActivityData.IsStillShow)
                {
                    m_TmpDataList.Add(menuItem.ActivityData);
                }
            }
            StartTweenEffect(false);
        }

        CloseDropList();
    }

    /// <summary>
    /// 菜单开关的缓动效果
    /// </summary>
    /// <param name="bIsOpen"></param>
    private void StartTweenEffect(bool bIsOpen)
    {
        // Works only on the rows in m_TmpDataList, and an empty list does nothing in either
        // direction.
        if (bIsOpen)
        {
            //打开
            if (m_TmpDataList.Count > 0)
            {
                for (int i = 0; i < m_TmpDataList.Count; i++)
                {
                    // GetMenuItem returns the shown button bound to this ID. If none is shown, it
                    // returns a parked or newly cloned item, and OnOpen runs on that instead.
                    var menuItem = GetMenuItem(m_TmpDataList[i].ID);
                    if(menuItem != null)
                        menuItem.OnOpen();
                }
            }
        }
        else
        {
            //关闭
            if (m_TmpDataList.Count > 0)
            {
                // bRed becomes true if any collapsing button reports a red point, and one
                // Event_SetActivityRedPointFlag event carries the combined value. With an empty
                // snapshot no event fires.
                bool bRed = false;
                for (int i = 0; i < m_TmpDataList.Count; i++)
                {
                    var menuItem = GetMenuItem(m_TmpDataList[i].ID);
                    if(menuItem != null)
                        menuItem.OnClose();
                    if (menuItem.GetRedPoint())
                    {
                        bRed = true;
                    }
                }

                CEventManager.Instance.FireEvent(EEventType.Event_SetActivityRedPointFlag,bRed);
            }
        }
    }
    /// <summary>
    /// Reused result buffer for GetCurDayTimeLimitActivity. Each call clears it, so callers must
    /// finish reading it before calling again.
    /// </summary>
    private List<Tab_ActivityBase> vList = new List<Tab_ActivityBase>(20);
    /// <summary>
    /// Returns a freshly allocated list of type-2 rows that pass ActivityUtils.CanInsertActivity,
    /// leaving out IDs 49 and 62, with no weekday test.
    /// </summary>
    private List<Tab_ActivityBase> GetTimeLimitActivity()
    {
        List<Tab_ActivityBase> vList = new List<Tab_ActivityBase>();

        var TimeLimitData = DataInstance<Tab_ActivityBase>.Instance.ListData;

        for (int i = 0; i < TimeLimitData.Count; i++)
        {
            Tab_ActivityBase vData = TimeLimitData[i];
            if (ActivityUtils.CanInsertActivity(vData))
            {
                if (vData.ActivityType == 2
                    && vData.ID != 49
                    && vData.ID != 62)
                {
                    vList.Add(vData);
                }
            }
        }

        return vList;
    }

    /// <summary>
    /// 获取与服务器当天有关的所有活动列表
    /// </summary>
    /// <returns></returns>
    private List<Tab_ActivityBase> GetCurDayTimeLimitActivity()
    {
        // Clearing the shared buffer here means any list returned by an earlier call empties too.
        vList.Clear();
        int nDay;
        int nSeverOpenedDayNum;  //开服至今天数
        // Reports whether the server is within its first three days and outputs nDay and the
        // opened-day count. nDay is compared against the day part of OpenTimeList[0] for fixed
        // rows.
        var bSeverOpenedThreeDay = ActivityUtils.SeverOpenedThreeDay(out nDay, out nSeverOpenedDayNum);
        var TimeLimitData = DataInstance<Tab_ActivityBase>.Instance.ListData;
        for (int i = 0; i < TimeLimitData.Count; i++)
        {
            Tab_ActivityBase vData = TimeLimitData[i];
            if (ActivityUtils.CanInsertActivity(vData))
            {
                // IDs 49 and 62 are excluded whatever their type.
                if (vData.ID == 49
                    || vData.ID == 62)
                {
                    continue;
                }

                // Only types 9 and 2 are considered; rows of every other type are left out of the
                // result.
                if (vData.ActivityType == 9)
                {
                    // Type-9 rows also need ActivityUtils.IsOpenOtherWorldFunc, plus a begin/end
                    // slot that TimeCheckHelp reports as triggered now.
                    if (ActivityUtils.IsOpenOtherWorldFunc() && CheckType9CanAdd(bSeverOpenedThreeDay, vData, nDay))
                    {
                        vList.Add(vData);
                    }
                }
                else if (vData.ActivityType == 2)
                {
                    
                    #region new

                    //开服三天内
                    if (bSeverOpenedThreeDay) 
                    {
                        // During the first three days IDs 47, 29 and 24 are held back. IDs 80, 81
                        // and 82 can only appear here, because the later branch skips them.
                        if (vData.ID == 47
                        || vData.ID == 29
                        || vData.ID == 24)
                        {
                            continue;
                        }

                        // Fixed rows compare the day part of their first OpenTimeList entry with
                        // nDay. For example, an entry of 20000 gives 2 and matches only when nDay
                        // is 2.
                        if (ActivityUtils.SeverOpenedFixedAct(vData))
                        {
                            if(nDay == vData.OpenTimeList[0] / 10000)
                                vList.Add(vData);
                        }
                        else
                        {
                            bool bTimeValid = false;
                            // Weekday match: dividing by 10000 keeps the leading digits, so an
                            // entry of 31200 gives 3 and matches m_DayOfWeek 3 (Wednesday). The
                            // lower four digits play no part here, and -1 entries are ignored.
                            for (int j = 0; j < vData.OpenTimeList.Count; j++)
                            {
                                if (vData.OpenTimeList[j] != -1)
                                {
                                    int nType = vData.OpenTimeList[j] / 10000;
                                    if (nType == m_DayOfWeek)
                                    {
                                        bTimeValid = true;
                                        break;
                                    }
                                }
                            }
                            if (bTimeValid)
                            {
                                vList.Add(vData);
                            }
                        }
                    }
                    else
                    {
                        // After the first three days IDs 80, 81 and 82 are skipped, and every
                        // other type-2 row goes through the same weekday test.
                        if (vData.ID == 80
                        || vData.ID == 81
                        || vData.ID == 82)
                        {
                            continue;
                        }

                        bool bTimeValid = false;
                        for (int j = 0; j < vData.OpenTimeList.Count; j++)
                        {
                            if (vData.OpenTimeList[j] != -1)
                            {
                                int nType = vData.OpenTimeList[j] / 10000;
                                if (nType == m_DayOfWeek)
                                {
                                    bTimeValid = true;
                                    break;
                                }
                            }
                        }

                        if (bTimeValid)
                        {
                            vList.Add(vData);
                        }
                    }

                    #endregion
                }
            }
        }
        return vList;
    }

    /// <summary>
    /// True when some slot j holds an OpenTimeList value other than -1 and both TimeCheckHelp
    /// triggers pass, for begin OpenTimeList[j] and end EndTimeList[j] under the row's
    /// OpenTimeType. EndTimeList is read at the same index, so it needs at least as many entries as
    /// OpenTimeList.
    /// </summary>
    private bool CheckType9CanAdd(bool bSeverOpenedThreeDay,Tab_ActivityBase vData,int nDay)
    {
        bool bValid = false;
        for (int j = 0; j < vData.OpenTimeList.Count; j++)
        {

            if (vData.OpenTimeList[j] != -1
                && TimeCheckHelp.Instance.IsTrigger_BeginTime((ETimeType)vData.OpenTimeType, vData.OpenTimeList[j])
                && TimeCheckHelp.Instance.IsTrigger_EndTime((ETimeType)vData.OpenTimeType, vData.EndTimeList[j]))
            {
                bValid = true;
                break;
            }

        }
        return bValid;
    }
    /// <summary>
    /// 运营活动是否在已有活动集中已包含
    /// </summary>
    /// <param name="nActivityId"></param>
    /// <returns></returns>
    private bool YunYingIsContains(int nActivityId)
    {
        // Matches by ID with a linear scan over this pass's m_YunYingActivityList.
        for (int i = 0; i < m_YunYingActivityList.Count; i++)
        {
            if (m_YunYingActivityList[i].ID == nActivityId)
                return true;
        }
        return false;
    }

    /// <summary>
    /// 菜单是否在已有活动集中已包含
    /// </summary>
    /// <param name="nActivityID"></param>
    /// <returns></returns>
    private bool IsContains(int nActivityID)
    {
        // The duplicate guard used by every checker; it matches by ID with a linear scan over
        // m_RunTimeDataList.
        for (int i = 0; i < m_RunTimeDataList.Count; i++)
        {
            if (m_RunTimeDataList[i].ID == nActivityID)
                return true;
        }
        return false;
    }
    /// <summary>
    /// Only raises the flag; the rebuild waits until UpdateActMenu sees the checker pass complete.
    /// Also serves as the Event_UpdateActivityMenu handler.
    /// </summary>
    private void EvenyMinuteCheck()
    {
        isCheckActMenu = true;
    }

    /// <summary>
    /// Set by EvenyMinuteCheck and cleared after each rebuild.
    /// </summary>
    private bool isCheckActMenu = false;
    /// <summary>
    /// 每一帧执行一次
    /// </summary>
    private void UpdateActMenu()
    {
        // A rebuild needs a pending request and a finished checker pass; otherwise one checker
        // runs per frame. actLst has 55 entries, so a pass takes 55 running Updates, and a rebuild
        // resets curIndex to 0 to start the next one. When no request is pending and the pass is
        // done, CheckYunYingActivity does nothing.
        if (isCheckActMenu&&curIndex >= actLst.Count)
        {
            var curTime = ServerTimeHelper.GetCurDateTime();
            // DayOfWeek counts Sunday as 0. Mapping it to 7 gives Monday 1 through Sunday 7, the
            // scale the OpenTimeList day digits are compared against.
            m_DayOfWeek = ((int)curTime.DayOfWeek == 0 ? 7 : (int)curTime.DayOfWeek);

            //限时活动
            if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 45))
            {
                var vActDataList = GetCurDayTimeLimitActivity();
                for (int i = 0; i < vActDataList.Count; i++)
                {
                    // While Utils.IsFuncTmpClose() is true, IDs 79, 80 and 81 are skipped.
                    if (Utils.IsFuncTmpClose() && (79 == vActDataList[i].ID || 81 == vActDataList[i].ID || 80 == vActDataList[i].ID))
                        continue;
                    // List.Contains uses the row's equality here, while the checkers' IsContains
                    // compares IDs.
                    if (ActivityUtils.IsCanJoinActivity(vActDataList[i].ID)
                        && !m_RunTimeDataList.Contains(vActDataList[i]))
                    {
                        // Event_UpdateGuildDinnerStageCount fires with true only when row 28 is
                        // newly added, not on later rebuilds while it stays listed.
                        if (vActDataList[i].ID == 28)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuildDinnerStageCount,true);
                        }
                        m_RunTimeDataList.Add(vActDataList[i]);

                    }
                }
            }

            // Ascending SortWeight decides button order. List.Sort is not stable, so rows of equal
            // weight may change order between rebuilds.
            m_RunTimeDataList.Sort((left, right) => { return left.SortWeight - right.SortWeight; });
            UpdateActivityList();
            isCheckActMenu = false;
            // Pushing the minute timer forward means a rebuild requested by an event also delays
            // the next automatic request by a full minute.
            m_fLastMinute = Time.time + 60;
            curIndex = 0;
            return;
        }
        CheckYunYingActivity();
    }

    /// <summary>
    /// Index of the next actLst entry to run; a value at or past actLst.Count means the pass is
    /// complete.
    /// </summary>
    private int curIndex = 0;
    /// <summary>
    /// Handler for Event_UpdatePreActivityMenu. It gathers the time-limited rows at once instead of
    /// waiting for the minute check, adds the activity behind broadcast nId, and lays out with that
    /// row's button marked. It also advances the checker pass by one entry, the same step Update
    /// would take.
    /// </summary>
    public void PreviewCheck(int nId)
    {
        var curTime = ServerTimeHelper.GetCurDateTime();
        m_DayOfWeek = ((int)curTime.DayOfWeek == 0 ? 7 : (int)curTime.DayOfWeek);
        CheckYunYingActivity();

        //限时活动
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 45))
        {
            var vActDataList = GetCurDayTimeLimitActivity();
            for (int i = 0; i < vActDataList.Count; i++)
            {
                if (Utils.IsFuncTmpClose() && (79 == vActDataList[i].ID || 81 == vActDataList[i].ID || 80 == vActDataList[i].ID))
                    continue;
                if (ActivityUtils.IsCanJoinActivity(vActDataList[i].ID) 
                    && !m_RunTimeDataList.Contains(vActDataList[i]))
                {
                    m_RunTimeDataList.Add(vActDataList[i]);
                }
            }
        }

        // nId is a Tab_LimitActivityBroadcast ID, and its ActivityID names the row to add. That
        // row skips the IsCanJoinActivity test applied above. If either lookup fails, tActData is
        // null and no button is marked.
        var tActDataConfig = DataInstance<Tab_LimitActivityBroadcast>.Instance.GetDataById(nId);
        var tActData = tActDataConfig != null ? DataInstance<Tab_ActivityBase>.Instance.GetDataById(tActDataConfig.ActivityID) : null;

        if(tActDataConfig != null && tActData != null && !m_RunTimeDataList.Contains(tActData))
            m_RunTimeDataList.Add(tActData);

        m_RunTimeDataList.Sort((left, right) => { return left.SortWeight - right.SortWeight; });
        // This overload passes the mark through InitItem's third argument. It plays
        // PlayFirstOpenTween for every newly bound button, without the m_First test.
        UpdateActivityList(tActData);
    }
    /// <summary>
    /// 发布活动列表
    /// </summary>
    private void UpdateActivityList()
    {
        // index counts only laid-out buttons, so skipped rows leave no gap. For example, with
        // sorted rows A, B and C, the menu collapsed and only B lacking IsStillShow, A gets 0 and
        // C gets 1.
        int index = 0;
        for (int i = 0; i < m_RunTimeDataList.Count; i++)
        {
            var activityData = m_RunTimeDataList[i];
            if (!activityData.IsStillShow && !m_IsOpen)
                continue;
            // Rows moved into the drop grid by SetDropBtn are shown there instead of in the main
            // row.
            if (m_DropOpendedID.Contains(activityData.ID))
            {
                continue;
            }
            bool bFirst;
            // bFirst is true when no shown button carried this ID yet, meaning a parked or new
            // item was taken.
            var item = GetMenuItem(activityData.ID, out bFirst);
            item.m_IsOpen = m_IsOpen;
            item.InitItem(activityData, index);
            //第一次打开动态排序活动按钮
            if (!m_First && bFirst)
            {
                item.PlayFirstOpenTween();
            }

            ++index;
        }
    }
    
    /// <summary>
    /// 发布活动列表
    /// </summary>
    private void UpdateActivityList(Tab_ActivityBase vActivityData)
    {
        int nIndex = -1;
        // Position of the marked row in m_RunTimeDataList. It is compared with i, the list
        // position, not with the laid-out index, and it is -1 when the row is absent or null.
        if (m_RunTimeDataList.Contains(vActivityData))
        {
            nIndex = m_RunTimeDataList.IndexOf(vActivityData);
        }
        int index = 0;
        for (int i = 0; i < m_RunTimeDataList.Count; i++)
        {
            var activityData = m_RunTimeDataList[i];
            if (!activityData.IsStillShow && !m_IsOpen)
                continue;
            if (m_DropOpendedID.Contains(activityData.ID))
            {
                continue;
            }
            bool bFirst;
            var item = GetMenuItem(activityData.ID, out bFirst);
            item.m_IsOpen = m_IsOpen;
            if (nIndex == i)
            {
                item.InitItem(activityData, index,true);
            }
            else
            {
                item.InitItem(activityData, index,false);
            }
            //第一次打开动态排序活动按钮
            if (bFirst)
            {
                item.PlayFirstOpenTween();
            }

            ++index;
        }
    }
    /// <summary>
    /// 获取一个空闲的ActivityMenuItem脚本
    /// </summary>
    /// <returns></returns>
    private ActivityMenuItem GetMenuItem(int nActivityID)
    {
        // Looks first for a shown button already bound to this ID, then for a parked one not in
        // active time, and otherwise clones a new one. Callers therefore get a pool item or a
        // fresh clone, never an empty result from the search itself.
        for (int i = 0; i < m_ActivityMenuList.Count; i++)
        {
            var vScript = m_ActivityMenuList[i];
            var pos = vScript.transform.localPosition;
            // y == 5000 marks a parked item. The exact float comparison works because parking
            // writes 5000 itself.
            if (pos.y != 5000 && vScript.ActivityData != null && vScript.ActivityData.ID == nActivityID)
            {
                return vScript;
            }
        }

        for (int i = 0; i < m_ActivityMenuList.Count; i++)
        {
            var vScript = m_ActivityMenuList[i];
            var pos = vScript.transform.localPosition;
            if (pos.y == 5000 && !vScript.IsActiveTime)
            {
                return vScript;
            }
        }

        return AddMenuItem(); 
    }

    /// <summary>
    /// 获取一个空闲的ActivityMenuItem脚本
    /// </summary>
    /// <returns></returns>
    private ActivityMenuItem GetMenuItem(int nActivityID,out bool bFirst)
    {
        // Same search as the single-argument overload; bFirst is false only when a shown button
        // for the ID is found.
        bFirst = true;
        for (int i = 0; i < m_ActivityMenuList.Count; i++)
        {
            var vScript = m_ActivityMenuList[i];
            var pos = vScript.transform.localPosition;
            if (pos.y != 5000 && vScript.ActivityData != null && vScript.ActivityData.ID == nActivityID)
            {
                bFirst = false;
                return vScript;
            }
        }

        for (int i = 0; i < m_ActivityMenuList.Count; i++)
        {
            var vScript = m_ActivityMenuList[i];
            var pos = vScript.transform.localPosition;
            if (pos.y == 5000 && !vScript.IsActiveTime)
            {
                return vScript;
            }
        }

        return AddMenuItem();
    }
    /// <summary>
    /// 回收ActivityMenuItem脚本
    /// </summary>
    /// <param name="vScript"></param>
    public void RecycleItem(ActivityMenuItem vScript)
    {
        // A button with no row is already free, so there is nothing to undo.
        if (vScript.ActivityData == null)
        {
            return;
        }
        int nActivityID = vScript.ActivityData.ID;

        // This method never parks ID 1000, so AddActivityBtn's entry stays once added.
        if (nActivityID == 1000)
            return;

        vScript.transform.localPosition = ver5000X5000;
        // Removes every row with this ID, walking backwards so RemoveAt does not shift entries
        // still to be visited.
        for (int i = m_RunTimeDataList.Count - 1; i >= 0; i--)
        {
            if (m_RunTimeDataList[i].ID == nActivityID)
            {
                m_RunTimeDataList.RemoveAt(i);
            }
        }

        vScript.ActivityData = null;
        vScript.IsActiveTime = false;
        // Sorting and relayout happen at once, so a checker that recycles mid-pass updates the
        // layout immediately instead of waiting for the next rebuild.
        m_RunTimeDataList.Sort((left, right) => { return left.SortWeight - right.SortWeight; });
        UpdateActivityList();
    }

    /// <summary>
    /// Checker steps that CheckYunYingActivity runs in this order, one per call.
    /// </summary>
    private List<Action> actLst = new List<Action>();
    private void InitActLst()
    {
        // Order matters: SetDropBtn runs near the end, so it sees the rows added by every earlier
        // checker, and AddActivityRealPayRechargeBtn runs after it.
        actLst.Add(()=>
        {
            AddActivityBtn();
        });
        actLst.Add(() =>
        {
            AddZhuanZhiBtn();
        });
        actLst.Add(() =>
        {
            AddZuoJiBaoJiActivity();
        });
        actLst.Add(() =>
        {
            AddYunGouActivity();
        });
        actLst.Add(() =>
        {
            AddFIFAWordCup();
        });
        actLst.Add(() =>
        {
            AddYunYingActivity();
        });
        actLst.Add(() =>
        {
            AddMergeActivity();
        });
        actLst.Add(() =>
        {
            AddDailyRecharge();
        });
        // Second AddDailyRecharge entry; its IsContains guard keeps a row already added by the
        // first entry from being duplicated.
        actLst.Add(() =>
        {
            AddDailyRecharge();
        });
        actLst.Add(() =>
        {
            AddHunLiMenu();
        });
        actLst.Add(() =>
        {
            AddSealMenu();
        });
        actLst.Add(() =>
        {
            AddLimitSpecialDiscountBtn();
        });
        actLst.Add(() =>
        {
            AddPurchaseRestitutBtn();
        });
        actLst.Add(() =>
        {
            AddQianKunDuoBaoBtn();
        });
        actLst.Add(() =>
        {
            AddLevelRewardBtn();
        });
        actLst.Add(() =>
        {
            AddTaiGuYiBaoActivity();
        });
        actLst.Add(() =>
        {
            AddIapGiftActivity();
        });
        actLst.Add(() =>
        {
            AddNewIapGiftActivity();
        });
        actLst.Add(() =>
        {
            AddChongJiGiftActivity();
        });
        actLst.Add(() =>
        {
            AddCardTreasureHuntActivity();
        });
        actLst.Add(() =>
        {
            AddCardRankActivity();
        });
        actLst.Add(() =>
        {
            AddMarryPerfectLoverActivity();
        });
        actLst.Add(() =>
        {
            AddChickenLittleActivity();
        });
        actLst.Add(() =>
        {
            AddStarWishActivity();
        });
        actLst.Add(() =>
        {
            AddGreetingCardActivity();
        });
        actLst.Add(() =>
        {
            AddZhuTianBaoLunActivity();
        });
        actLst.Add(() =>
        {
            AddXianShiQiangGouActivity();
        });
        actLst.Add(() =>
        {
            AddMeiRiTeHuiActivity();
        });
        actLst.Add(() =>
        {
            AddLuckyRollBtn();
        });
        actLst.Add(() =>
        {
            AddQiYuanBaoGeActivity();
        });
        actLst.Add(() =>
        {
            AddAllPeopleTreasureActivity();
        });
        actLst.Add(() =>
        {
            AddActivityPrayBtn();
        });
        actLst.Add(() =>
        {
            AddActivityZaDanBtn();
        });
        actLst.Add(() =>
        {
            AddActivityAppleBtn();
        });
        actLst.Add(() =>
        {
            AddJuBaoPenActivity();
        });
        actLst.Add(() =>
        {
            AddZhaoCaiMaoActivity();
        });
        actLst.Add(() =>
        {
            AddBlackCardGeActivity();
        });
        actLst.Add(() =>
        {
            AddJianBaoGeActivity();
        });
        actLst.Add(() =>
        {
            AddNiuDanJiActivity();
        });
        actLst.Add(() =>
        {
            AddDZGDrawActivity();
        });
        actLst.Add(() =>
        {
            AddCoinConpur();
        });
        actLst.Add(() =>
        {
            AddGanEnHuiKuiActivity();
        });
        actLst.Add(() =>
        {
            AddXianShiTeMaiActivity();
        });
        actLst.Add(() =>
        {
            AddJingPinTeHuiActivity();
        });
        actLst.Add(() =>
        {
            AddXianShiMiaoShaActivity();
        });
        actLst.Add(() =>
        {
            AddActivityDaZhiGouBtnList();
        });
        actLst.Add(() =>
        {
            AddActivityMergeRankBtnList();
        });
        actLst.Add(() =>
        {
            AddActivityNewRechargeBtnList();
        });
        actLst.Add(()=>{
            AddJuBaoActivity();
                        });
        actLst.Add(()=>{
            AddBaiWanJiJieActivity();
                        });
        actLst.Add(()=>{
            AddBaiWanJiJieActivity2();
                        });
        actLst.Add(()=>{
            AddXingYuRacingActivity();
                        });
        // Applies the AcBaseMenu windows built by InitConfigVar through AddOrDelAcBaseMenu.
        actLst.Add(() =>
        {
            CheckConfigAcBaseMenu();
                        });
        // SetDropBtn only moves rows already in m_RunTimeDataList, so it must follow every checker
        // whose rows can be drop children.
        actLst.Add(() =>
        {
            SetDropBtn();
                        });
        actLst.Add(()=>{
            AddActivityRealPayRechargeBtn();
                        });
    }

    /// <summary>
    /// 消除逻辑更新
    /// </summary>
    /// 
    public void CheckYunYingActivity()
    {
        // Runs at most one entry per call and advances curIndex even for a null entry. Once the
        // pass is complete, calls do nothing until UpdateActMenu resets curIndex.
        if (curIndex < actLst.Count)
        {
            var action = actLst[curIndex];
            if(action!=null)action();
            ++curIndex;
        }
    }

    /// <summary>
    /// 添加婚礼菜单
    /// </summary>
    public void AddHunLiMenu()
    {
        var marryScenes = DataInstance<Tab_MarrySceneInfo>.Instance.ListData;
        var curOne = ServerTimeHelper.GetCurDateTime();
        var curTwo = ServerTimeHelper.GetCurDateTime();
        // Times become HHMMSS integers to compare with the scene table; for example, 14:05:09
        // gives 14 * 10000 + 5 * 100 + 9 = 140509.
        int curTimeOne = curOne.Hour * 10000 + curOne.Minute * 100 + curOne.Second;
        int curTimeTwo = curTwo.Hour * 10000 + curTwo.Minute * 100 + curTwo.Second;
        for (int i = 0; i < marryScenes.Count; ++i)
        {
            var mInf = marryScenes[i];
            if (mInf == null)
                continue;
            // Both bounds are strict. Any scene whose window contains now adds row 1011 once, and
            // this checker has no branch that recycles it.
            if (curTimeOne > mInf.StartTime
                && curTimeTwo < mInf.EndTime)
            {
                var vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(1011);
                if (vData != null && !IsContains(1011))
                {
                    m_RunTimeDataList.Add(vData);
                }
            }
        }
    }



    /// <summary>
    /// 添加羁绊菜单
    /// </summary>
    public void AddSealMenu()
    {
        // Row 1014 depends only on the Seal flag of PlayerDataPool, and this checker never
        // recycles it.
        if (!GameManager.gameManager.PlayerDataPool.Seal)
            return;
        var vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(1014);
        if (vData != null && !IsContains(1014))
        {
            m_RunTimeDataList.Add(vData);
        }
    }
    public void AddFIFAWordCup()
    {
        ServerConfig sConfig = GameManager.gameManager.ServerCfg;
        var curTime = ServerTimeHelper.GetCurDateTime();
        // A server opened after WorldCupNotActiveTime never gets row 1010 from here. Otherwise the
        // row is added within [WorldCupBeginTime, WorldCupEndTime) and is not recycled by this
        // checker.
        if (sConfig.ServerOpenDate > sConfig.WorldCupNotActiveTime)
            return;
        if (curTime >= sConfig.WorldCupBeginTime && curTime < sConfig.WorldCupEndTime)
        {
            var vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(1010);
            if (vData != null && !IsContains(1010))
            {
                m_RunTimeDataList.Add(vData);
            }
        }
    }
    public void AddYunYingActivity()
    {
        // Drops rows 1003 to 1008 and re-adds only those TopRightActivityData still reports.
        // Dropped rows leave the list without RecycleItem. The re-added rows go to the end,
        // ordered among themselves by SortWeight, until the next rebuild sorts the whole list.
        for (var index = m_RunTimeDataList.Count - 1; index >= 0; index--)
        {
            var actData = m_RunTimeDataList[index];
            if (actData.ID == 1003 || actData.ID == 1004 || actData.ID == 1005
                || actData.ID == 1006 || actData.ID == 1007 || actData.ID == 1008)
            {
                m_RunTimeDataList.RemoveAt(index);
            }
        }
        m_YunYingActivityList.Clear();
        AddYunYingActivityId(1003);
        AddYunYingActivityId(1004);
        AddYunYingActivityId(1005);
        AddYunYingActivityId(1006);
        AddYunYingActivityId(1007);
        AddYunYingActivityId(1008);

        if (m_YunYingActivityList.Count > 0)
        {
            m_YunYingActivityList.Sort((left, right) => { return left.SortWeight - right.SortWeight; });
            m_RunTimeDataList.AddRange(m_YunYingActivityList); 
        }

    }

    public void AddZhuanZhiBtn()
    {
    }
    public void AddActivityBtn()
    {
        // Row 1000 needs function-open bit 45. Since RecycleItem refuses to park 1000, the row
        // stays once added.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 45))
            return;
        var vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(1000);
        if (vData != null && !IsContains(1000))
        {
            m_RunTimeDataList.Add(vData);
        }
    }

    //is open thank meger menu
    public bool JugleMergeOpen()
    {
        ServerConfig sConfig = GameManager.gameManager.ServerCfg;
        var curTime = ServerTimeHelper.GetCurDateTime();
        bool bOpeneFunction = false;
        // Any one open window is enough, and IsOpenTouZi counts as well. Every window is
        // half-open: start included, end excluded.
        if (curTime >= sConfig.MergeReChargeStartTime && curTime < sConfig.MergeReChargeEndTime
            || curTime >= sConfig.MergeSignInStartTime && curTime < sConfig.MergeSignInEndTime
            || curTime >= sConfig.MergeExpAddStartTime && curTime < sConfig.MergeExpAddEndTime
            || curTime >= sConfig.MergeXianShiQiangGouStartTime && curTime < sConfig.MergeXianShiQiangGouEndTime
            || bOpeneFunction || IsOpenTouZi()
            || (curTime >= sConfig.MergeTotalRechargeStartTime && curTime < sConfig.MergeTotalRechargeEndTime))
        {
            return true;
        }
        return false;
    }
    private bool IsOpenTouZi()
    {
        ServerConfig sConfig = GameManager.gameManager.ServerCfg;
        var curTime = ServerTimeHelper.GetCurDateTime();
        if (curTime >= sConfig.MergeTouZiStartTime && curTime < sConfig.MergeTouZiEndTime)
        {
            return true;
        }
        // Falls back to a start date stored in mission data as digits. The part above 10000 plus
        // 2000 is the year, the next two digits are the month and the last two the day. Digits
        // that don't form a valid date make the DateTime constructor throw.
        int nMergeTouZiStart = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MergeTouZiStartTime);
        DateTime t = new DateTime(1, 1, 1);
        // Zero or below means no stored start, so only the ServerCfg window applies.
        if (nMergeTouZiStart > 0)
        {
            t = new DateTime(nMergeTouZiStart / 10000 + 2000, ((nMergeTouZiStart / 100) % 100), (nMergeTouZiStart % 100));
            TimeSpan ts = curTime - t;
            // TotalDays is truncated, so 7.9 days after the start still counts and 8.0 does not. A
            // start later than now gives a negative span, which also passes.
            if ((int)ts.TotalDays <= 7)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 添加每日显示菜单
    /// </summary>
    public void AddDailyRecharge()
    {
        // Row 1012 is added from the table lookup without a null check, and this checker never
        // recycles it.
        int dailyRechargeActId = 1012;

        if (!TopRightActivityData.IsOpenActDailyRecharge(dailyRechargeActId))
            return;
        if (!IsContains(dailyRechargeActId))
        {
            Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance
                    .GetDataById(dailyRechargeActId);

            m_RunTimeDataList.Add(vData);
        }
    }

    public void AddMergeActivity()
    {
        var vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(1013);
        // A closed merge window returns before the row is checked, leaving any existing 1013 row
        // in place.
        if (!JugleMergeOpen())
        {
            return;
        }
        if (vData != null)
        {
            // Row 1013 also needs the function-open bit named by its own FunctionBaseID; a closed
            // bit returns without recycling.
            if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, vData.FunctionBaseID))
                return;
            if (!IsContains(1013))
            {
                m_RunTimeDataList.Add(vData);
            }
        }
    }
    public void AddYunYingActivityId(int nActId)
    {
        // Collects into m_YunYingActivityList, not m_RunTimeDataList. AddYunYingActivity appends
        // the result after sorting.
        if (!this.TopRightActivityData.JugleHasYunYingAct(nActId))
        {
            return;
        }
        if (!YunYingIsContains(nActId))
        {
            Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(nActId);
            m_YunYingActivityList.Add(vData);
        }
    }
    //坐骑爆击活动
    public void AddZuoJiBaoJiActivity()
    {
        // Row 1001 needs function-open bit 160 and the PetExpCritical window. Outside them nothing
        // is recycled here.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 160))
            return;
        ServerConfig sConfig = GameManager.gameManager.ServerCfg;
        var curTime = ServerTimeHelper.GetCurDateTime();
        if (curTime >= sConfig.PetExpCriticalStartTime && curTime < sConfig.PetExpCriticalEndTime)
        {
            var vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(1001);
            if (vData != null && !IsContains(1001))
            {
                m_RunTimeDataList.Add(vData);
            }
        }
    }
    //太古一宝
    public void AddTaiGuYiBaoActivity()
    {
        var iD = 1100;
        // Same shape as most checkers below: while TopRightActivityData reports the ID open, the
        // row is added once. Otherwise GetMenuItem's result goes to RecycleItem, which only acts
        // when that item is bound to a row, and it relayouts at once.
        if (TopRightActivityData.IsOpenActTaiGuYiBao(iD))
        {
            if (!IsContains(iD))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
    }
    //签到礼包
    public void AddIapGiftActivity()
    {
        var iD = 2100;
        if (TopRightActivityData.IsOpenActIapGift(iD))
        {
            if (!IsContains(iD))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
    }

    //宠吉礼包
    private void AddNewIapGiftActivity()
    {
        var iD = 3308;
        if (TopRightActivityData.IsOpenActNewIapGift(iD))
        {
            if (!IsContains(iD))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
    }
    //宠吉礼包
    private void AddChongJiGiftActivity()
    {
        var iD = 3307;
        if (TopRightActivityData.IsOpenActChongJiGift(iD))
        {
            if (!IsContains(iD))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
    }
    //小鸡破壳
    private void AddChickenLittleActivity()
    {
        var iD = 1510;
        if (TopRightActivityData.IsOpenActChickenLittle(iD))
        {
            if (!IsContains(iD))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
    }
    //诸天宝吧
    public void AddZhuTianBaoLunActivity()
    {
        // A missing table row returns before either branch, so nothing is recycled in that case;
        // otherwise the ZhuTianBaoLun window from ServerCfg decides.
        var actId = 2000;
        var vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(actId);
        if (vData == null)
            return;
        ServerConfig sConfig = GameManager.gameManager.ServerCfg;
        var curTime = ServerTimeHelper.GetCurDateTime();  
        if (curTime >= sConfig.ZhuTianBaoLunStartTime && curTime < sConfig.ZhuTianBaoLunEndTime)
        {
            if (!IsContains(actId))
            {
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItmem = GetMenuItem(actId);
            RecycleItem(menuItmem);            
        }
    }
    //限时抢购B
    private void AddXianShiQiangGouActivity()
    {
        // ID 1007 is also one of the rows AddYunYingActivity drops and re-adds earlier in each
        // pass. This later checker adds it inside the XianShiQiangGou window and recycles its
        // button outside it, whatever AddYunYingActivity decided.
        var actId = 1007;
        var vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(actId);
        if (vData == null)
            return;
        ServerConfig sConfig = GameManager.gameManager.ServerCfg;
        var curTime = ServerTimeHelper.GetCurDateTime();
        if (curTime >= sConfig.XianShiQiangGouOpenTime && curTime < sConfig.XianShiQiangGouEndTime)
        {
            if (!IsContains(actId))
            {
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItmem = GetMenuItem(actId);
            RecycleItem(menuItmem);
        }
    }


    //契约宝阁
    private void AddQiYuanBaoGeActivity()
    {
        var iD = 2300;
        if (TopRightActivityData.IsOpenActQiYuanBaoGe(iD))
        {
            if (!IsContains(iD))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
    }

    //聚宝盆活动
    public void AddJuBaoPenActivity()
    {
        var actId = 2400;
        Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(actId);
        if (vData == null)
            return;
        ServerConfig sConfig = GameManager.gameManager.ServerCfg;

        // Only the checker whose ID equals ServerCfg.JuBaoPenId continues, so at most one of 2400
        // and 2401 is added per pass. The other returns before its recycle branch.
        if (sConfig.JuBaoPenId != actId)
            return;

        var curTime = ServerTimeHelper.GetCurDateTime();
        var lv = DataInstance<Tab_FunctionBase>.Instance.GetDataById(590);
        // UnlockParam of function row 590 serves as a level threshold. A missing row lifts the
        // level gate, while the JuBaoPen window still applies.
        bool bIsOpen = (lv==null||((lv.UnlockParam <= GameManager.gameManager.PlayerDataPool.AttrData.Level)))
            && (curTime >= sConfig.JuBaoPenStartTime && curTime < sConfig.JuBaoPenEndTime);
        if (bIsOpen)
        {
            if (!IsContains(actId))
            {
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(actId);
            RecycleItem(menuItem);
        }
    }
    //招财猫活动
    public void AddZhaoCaiMaoActivity()
    {
        var actId = 2401;
        Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(actId);
        if (vData == null)
            return;
        ServerConfig sConfig = GameManager.gameManager.ServerCfg;

        if (sConfig.JuBaoPenId != actId)
            return;

        var curTime = ServerTimeHelper.GetCurDateTime();
        var lv = DataInstance<Tab_FunctionBase>.Instance.GetDataById(590);
        // Uses the same level row 590 and the same JuBaoPen window as AddJuBaoPenActivity, so the
        // two differ only in which ID JuBaoPenId selects.
        bool bIsOpen = (lv==null || ((lv.UnlockParam <= GameManager.gameManager.PlayerDataPool.AttrData.Level)))
            && (curTime >= sConfig.JuBaoPenStartTime && curTime < sConfig.JuBaoPenEndTime);
        if (bIsOpen)
        {
            if (!IsContains(actId))
            {
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(actId);
            RecycleItem(menuItem);
        }
    }

    //七夕许愿
    public void AddStarWishActivity()
    {
        var iD = 1700;
        if (TopRightActivityData.IsOpenActStarWish(iD))
        {
            if (!IsContains(iD))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
    }

    //七夕贺卡活动
    public void AddGreetingCardActivity()
    {
        var actId = 1800;
        var vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(actId);
        if (vData == null)
            return;
        // Players below the row's ShowLevel return before the recycle branch, so an existing
        // button is left alone.
        if(GameManager.gameManager.PlayerDataPool.m_AttrData.m_nLevel < vData.ShowLevel)
        {
            return;
        }
        ServerConfig sConfig = GameManager.gameManager.ServerCfg;
        var curTime = ServerTimeHelper.GetCurDateTime();
        DateTime endTime = sConfig.GreetingCardEndTime;
        // Needs the GreetingCard window and GreetingCardId equal to 1800; failing either recycles
        // the button.
        if (curTime >= sConfig.GreetingCardStartTime && curTime < endTime && sConfig.GreetingCardId == actId)
        {
            if (!IsContains(actId))
            {
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(actId);
            RecycleItem(menuItem);
        }
    }

    //换真卡获得X击
    public void AddCardTreasureHuntActivity()
    {
        var iD = 1300;
        if (TopRightActivityData.IsOpenActCardTreasureHunt(iD))
        {
            if (!IsContains(iD))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
    }

    //寻宝活动(3.0暂时取消)
    private void AddCardRankActivity()
    {
        var iD = 1301;
        if (TopRightActivityData.IsOpenActCardRank(iD))
        {
            if (!IsContains(iD))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            RecycleItem(menuItem);
        }
    }

    //完美情人
    private void AddMarryPerfectLoverActivity()
    {
        var iD = 1400;
        if (TopRightActivityData.IsOpenActMarryPerfectLover(iD))
        {
            if (!IsContains(iD))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
    }

    //每日特惠
    public void AddMeiRiTeHuiActivity()
    {
        var iD = 2200;
        if (TopRightActivityData.IsOpenActMeiRiTeHui(iD))
        {
            if (!IsContains(iD))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
    }

    //全民夺宝
    public void AddAllPeopleTreasureActivity()
    {
        var iD = 2301;
        // Visibility here is decided only by the TreasureHunt window from ServerCfg.
        TopRightActivityData.IsOpenActAllPeopleTreasure(iD);
        ServerConfig sConfig = GameManager.gameManager.ServerCfg;
        var curTime = ServerTimeHelper.GetCurDateTime();
        if (curTime >= sConfig.TreasureHuntStartTime && curTime < sConfig.TreasureHuntEndTime)
        {
            if (!IsContains(iD))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            RecycleItem(menuItem);
        }
    }

    //云购活动
    private void AddYunGouActivity()
    {
        var iD = 1002;
        bool bIsOpen = TopRightActivityData.IsOpenActYunGou(iD);

        Tab_ActivityBase tab = null;
        if (bIsOpen)
        {
            tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
            if (tab != null && !IsContains(iD))
            {
                m_RunTimeDataList.Add(tab);
            }
        }
        else
        {
            tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
            if (tab != null)
            {
                // The closed branch only removes the row by reference. It skips RecycleItem, so no
                // parking or relayout happens in this step.
                m_RunTimeDataList.Remove(tab);
            }
        }
    }


    //特惠礼包
    private void AddLimitSpecialDiscountBtn()
    {
        var iD = 1060;
        if (TopRightActivityData.IsOpenActLimitSpecialDiscount(iD))
        {
            if (!IsContains(iD))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
    }

    //VIP原价购
    private void AddPurchaseRestitutBtn()
    {
        var iD = 1061;
        if (TopRightActivityData.IsOpenActPurchaseRestitut(iD))
        {
            if (!IsContains(iD))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
    }

    //乾坤夺宝
    private void AddQianKunDuoBaoBtn()
    {
        var iD = 1200;
        if (TopRightActivityData.IsOpenActQianKunDuoBao(iD))
        {
            if (!IsContains(iD))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem.ActivityData != null)
                RecycleItem(menuItem);
        }
    }

	//等级奖励
	public void AddLevelRewardBtn()
	{       
		// Row 1062 needs function-open bit 512 before anything else is checked; a closed bit
		// returns without recycling.
		if (!BitOperator.GetBitFlag (GameManager.gameManager.PlayerDataPool.FunctionOpen, 512))
			return;

		var vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById (1062);
		if (vData == null)
			return;

		var curTime = ServerTimeHelper.GetCurDateTime();
		ServerConfig cfg = GameManager.gameManager.ServerCfg;
        var startTime = cfg.LevelRewardStart;
        var endTime = cfg.LevelRewardEnd;

        // Unlike most windows here, the end bound is inclusive.
        bool m_bInTime = (curTime >= startTime && curTime <= endTime);

		bool bIsOpen = false;
		if( m_bInTime ) {
			//MissionFlag
			bool LevelRewardFLag = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_LevelRewardFLag);

			//dataId
			int nLevelCompensateId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailyFirstLvRewardDataId);

            bool bIsLevelCompVaild = false;
            Tab_LevelCompensate LevelComp = DataInstance<Tab_LevelCompensate>.Instance.GetDataById(nLevelCompensateId);
			if( LevelComp != null ) {
                bIsLevelCompVaild = true;
			}

			// Open only while EMF_LevelRewardFLag is unset and the mission data value names an
			// existing Tab_LevelCompensate row.
			bIsOpen = !LevelRewardFLag && bIsLevelCompVaild;
		}
		
		if( bIsOpen ) {
			if (!IsContains(1062))
			{
				m_RunTimeDataList.Add(vData);
			}
		}
		else {
			var menuItem = GetMenuItem (1062);
			if (menuItem.ActivityData != null)
				RecycleItem (menuItem);
		}
	}

    //LuckyRoll
    private void AddLuckyRollBtn()
    {
        var iD = 2002;
        if (TopRightActivityData.IsOpenActLuckyRoll(iD))
        {
            if (!IsContains(iD))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem.ActivityData != null)
                RecycleItem(menuItem);
        }
    }

    //祈福
    private void AddActivityPrayBtn()
    {
        var iD = 3103;
        if (TopRightActivityData.IsOpenActPray(iD))
        {
            if (!IsContains(iD))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem.ActivityData != null)
                RecycleItem(menuItem);
        }
    }
    //真x大冲级
    private void AddActivityRealPayRechargeBtn()
    {
        var iD = 3310;
        var vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
        if (vData == null)
            return;
        // A FunctionBaseID of 0 or below means no function gate applies.
        bool bFunction = true;
        if (vData.FunctionBaseID > 0)
        {
            bFunction = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, vData.FunctionBaseID);

        }
        bool bCurInAvtivityTime = IsOpenActivityByBaseId(iD);
        if (bFunction && bCurInAvtivityTime)
        {
            if (!IsContains(iD))
            {
                m_RunTimeDataList.Add(vData);
            }
        }
        else 
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
    }
    //新冲级累计显示
    private void AddActivityNewRechargeBtnList()
    {
        // Checks 3304, 3305 and 3306 within one checker step.
        int NewRechargingId = 3304;
        int NewRechargingNum = 3;
        for (int i = 0; i < NewRechargingNum; i++)
        {
            AddNewRechargeBtnByBaseID(NewRechargingId + i);
        }
    }

    //商店活动
    private void AddNewRechargeBtnByBaseID(int baseId)
    {
        var vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (vData == null)
            return;
        bool bFunction = true;
        if (vData.FunctionBaseID > 0)
        {
            bFunction = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, vData.FunctionBaseID);

        }
        bool bCurInAvtivityTime = IsOpenActivityByBaseId(baseId);
        if (bFunction && bCurInAvtivityTime)
        {
            if (!IsContains(baseId))
            {
                m_RunTimeDataList.Add(vData);
            }
        }
        else 
        {
            var menuItem = GetMenuItem(baseId);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
    }

    //合服充值排行显示
    private void AddActivityMergeRankBtnList()
    {
        // Checks 3201 through 3210 within one step. Here the open test comes from
        // MergeConsumeRankData rather than ServerCfg.
        int MergeRankMaxId = 3201;
        int MergeRankNum = 10;
        for (int i = 0; i < MergeRankNum; i++)
        {
            AddMergeRankBtnByBaseID(MergeRankMaxId + i);
        }
    }

    //商店活动
    private void AddMergeRankBtnByBaseID(int baseId)
    {
        var vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (vData == null)
            return;
        bool bFunction = true;
        if (vData.FunctionBaseID > 0)
        {
            bFunction = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, vData.FunctionBaseID);
        }
        bool bOpenActivity = GameManager.gameManager.PlayerDataPool.MergeConsumeRankData.IsOpenActivityByBaseId(baseId);
        if (bFunction && bOpenActivity)
        {
            if (!IsContains(baseId))
            {
                m_RunTimeDataList.Add(vData);
            }
        }
        else 
        {
            var menuItem = GetMenuItem(baseId);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
    }

    public bool IsOpenActivityByBaseId(int baseId)
    {
        ServerConfig config = GameManager.gameManager.ServerCfg;
        // A null list means no configured activities, so nothing counts as open.
        if (config.NewRechargeActivities == null)
            return false;

        for (int i = 0; i < config.NewRechargeActivities.Count; i++)
        {
            if (config.NewRechargeActivities[i].BaseId == baseId)
            {
                DateTime curDate = ServerTimeHelper.GetCurDateTime();
                // StartTime and EndTime go through the DateTime tick constructor, so they are tick
                // counts. Any matching entry whose half-open window holds now makes the result
                // true.
                DateTime start = new DateTime(config.NewRechargeActivities[i].StartTime);
                DateTime end = new DateTime(config.NewRechargeActivities[i].EndTime);

                if (curDate >= start && curDate < end)
                    return true;
            }
        }

        return false;
    }    

    private void AddBlackCardGeActivity()
    {
        var actId = 3000;
        var vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(actId);
        if (vData == null)
            return;
        ServerConfig sConfig = GameManager.gameManager.ServerCfg;
        var curTime = ServerTimeHelper.GetCurDateTime();
        var lv = DataInstance<Tab_FunctionBase>.Instance.GetDataById(591);
        // Open when the player meets function 591's level and now falls in either the ticket
        // window or the bonus window.
        bool bIsOpen = (lv == null || lv.UnlockParam <= GameManager.gameManager.PlayerDataPool.AttrData.Level)
            && ((curTime >= sConfig.BlackCardTicketStartTime && curTime < sConfig.BlackCardTicketEndTime)
                || (curTime >= sConfig.BlackCardBonusStartTime && curTime < sConfig.BlackCardBonusEndTime));
        if (bIsOpen)
        {
            if (!IsContains(actId))
            {
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(actId);
            RecycleItem(menuItem);
        }
    }

    public void AddJianBaoGeActivity()
    {
        // The ID comes from ServerCfg, so the row checked can change with the config; the button
        // of a previous ID is not recycled by this step.
        var iD = GameManager.gameManager.ServerCfg.JianActivityBaseId;
        if (TopRightActivityData.IsOpenActJianBaoGe(iD))
        {
            if (!IsContains(iD))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
    }

    private void AddNiuDanJiActivity()
    {
        var iD = GameManager.gameManager.ServerCfg.NiuDanJiActivityBaseId;
        if (TopRightActivityData.IsOpenActNiuDanJi(iD))
        {
            if (!IsContains(iD))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
    }

    public void AddDZGDrawActivity()
    {
        var iD = GameManager.gameManager.ServerCfg.DZGDrawActivityBaseId;
        if (TopRightActivityData.IsOpenActDAZDraw(iD))
        {
            if (!IsContains(iD))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
    }

    public void AddCoinConpur()
    {
        var iD = 3107;
        if (TopRightActivityData.IsOpenConPur(iD))
        {
            if (!IsContains(iD))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
    }

    private void AddGanEnHuiKuiActivity()
    {
        var iD = 2806;
        // Inverted form of the usual pattern: a closed check recycles and returns, and otherwise
        // the row is added once.
        if (!TopRightActivityData.IsOpenActGanEnHuiKui(iD))
        {
            var menuItem = GetMenuItem(iD);
            RecycleItem(menuItem);
            return;
        }
        if (!IsContains(iD))
        {
            m_RunTimeDataList.Add(DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD));
        }
    }

    public void AddXianShiTeMaiActivity()
    {
        var iD = 2803;
        if (!TopRightActivityData.IsOpenActXianShiTeMai(iD))
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
        else if (!IsContains(iD))
        {
            m_RunTimeDataList.Add(DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD));
        }
    }

    public void AddJingPinTeHuiActivity()
    {
        var iD = 2805;
        if (!TopRightActivityData.IsOpenActJingPinTeHui(iD))
        {
            var menuItem = GetMenuItem(iD);
            RecycleItem(menuItem);
            return;
        }
        if (!IsContains(iD))
        {
            m_RunTimeDataList.Add(DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD));
        }
    }

    private void AddXianShiMiaoShaActivity()
    {
        var iD = 2801;
        if (TopRightActivityData.IsOpenActXianShiMiaoSha(iD))
        {
            if (!IsContains(iD))
            {
                m_RunTimeDataList.Add(DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD));
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
    }

    private void AddActivityZaDanBtn()
    {
        var iD = 3101;
        if (TopRightActivityData.IsOpenActZaDan(iD))
        {
            if (!IsContains(iD))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
    }

    private void AddActivityAppleBtn()
    {
        var iD = 3102;
        if (TopRightActivityData.IsOpenActApple(iD))
        {
            if (!IsContains(iD))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
    }

    private void AddActivityDaZhiGouBtnList()
    {
        int DaZhiGouStartId = 2101;
        // Fifty IDs, 2101 through 2150, are checked within a single checker step.
        int DaZhiGouNum = 50;
        for (int i = 0; i < DaZhiGouNum; i++)
        {
            AddActivityDaZhiGouBtnByBaseID(DaZhiGouStartId + i);
        }
    }

    private void AddActivityDaZhiGouBtnByBaseID(int baseId)
    {
        if (TopRightActivityData.IsOpenActDaZhiGou(baseId))
        {
            if (!IsContains(baseId))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(baseId);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
    }

    private void AddJuBaoActivity()
    {
        var iD = 2901;
        if (TopRightActivityData.IsOpenActJuBaoPen(iD))
        {
            if (!IsContains(iD))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
    }

    private void AddBaiWanJiJieActivity()
    {
        var iD = 3001;
        if (TopRightActivityData.IsOpenActBaiWanJiJie(iD))
        {
            if (!IsContains(iD))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
    }

    private void AddBaiWanJiJieActivity2()
    {
        var iD = 3004;
        if (TopRightActivityData.IsOpenActBaiWanJiJie2(iD))
        {
            if (!IsContains(iD))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
    }

    private void AddXingYuRacingActivity()
    {
        var iD = 3309;
        if (TopRightActivityData.IsOpenActXingYuRacing(iD))
        {
            if (!IsContains(iD))
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(iD);
                m_RunTimeDataList.Add(vData);
            }
        }
        else
        {
            var menuItem = GetMenuItem(iD);
            if (menuItem != null)
                RecycleItem(menuItem);
        }
    }

    #region 菜单对象优化

    public void AddOrDelAcBaseMenu(int acId, DateTime tStart, DateTime tEnd, EFunctionOpenID funcOpenId = EFunctionOpenID.ID_Invalid, EMissionFlagId mfId = EMissionFlagId.EMF_Invalid)
    {
        //检查客户端功能开启
        if (funcOpenId != EFunctionOpenID.ID_Invalid && !BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)funcOpenId))
            return;

        //检查服务器开关标志位
        if (mfId != EMissionFlagId.EMF_Invalid && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(mfId))
            return;

        var curTime = ServerTimeHelper.GetCurDateTime();
        // Half-open window: inside it acId is added once, and outside it its button goes through
        // RecycleItem. The function and mission-flag gates above return before this point, leaving
        // any shown button as it is.
        if (curTime >= tStart && curTime < tEnd)
        {
            var vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(acId);
            if (vData != null && !IsContains(acId))
            {
                m_RunTimeDataList.Add(vData);

                // Runs CG_OpenSearchAncientSealUI_RetHandler.Execute only when the TreasureHunt
                // activity row is newly added, not on later passes while it stays listed.
                if(acId == GameManager.gameManager.ServerCfg.ActivityTreasureHuntId)
                    CG_OpenSearchAncientSealUI_RetHandler.Execute();
            }
        }
        else
        {
            var menuItmem = GetMenuItem(acId);
            RecycleItem(menuItmem); 
        }
    }

    void InitConfigVar()
    {
        // Reuses the list when present and otherwise creates it, so repeated calls from OnEnable
        // and RefreshConfigVar don't pile up entries.
        if (m_AcBaseMenuList == null)
        { 
            m_AcBaseMenuList = new List<AcBaseMenu>();
        }
        else
            m_AcBaseMenuList.Clear();
        ServerConfig sConfig = GameManager.gameManager.ServerCfg;
        Tab_ActivityBase tab;
        // Each entry takes its function-open ID from the row's FunctionBaseID, unless the row is
        // missing or the value is -1, in which case no function gate applies. All three entries
        // use EMF_Invalid, so the mission-flag test is skipped.
        EFunctionOpenID funcOpenId = EFunctionOpenID.ID_Invalid;
        tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(sConfig.ActivityTreasureHuntId);
        if (tab != null)
            if(tab.FunctionBaseID != -1)
                funcOpenId = (EFunctionOpenID)tab.FunctionBaseID;
        m_AcBaseMenuList.Add(InitAcBaseMenu(sConfig.ActivityTreasureHuntId, sConfig.ActivityTreasureHuntStart, sConfig.ActivityTreasureHuntEnd, funcOpenId, EMissionFlagId.EMF_Invalid));

        funcOpenId = EFunctionOpenID.ID_Invalid;
        tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(sConfig.AcRedBagId);
        if (tab != null)
            if (tab.FunctionBaseID != -1)
                funcOpenId = (EFunctionOpenID)tab.FunctionBaseID;
        m_AcBaseMenuList.Add(InitAcBaseMenu(sConfig.AcRedBagId, sConfig.AcRedBagStart, sConfig.AcRedBagEnd, funcOpenId, EMissionFlagId.EMF_Invalid));

        funcOpenId = EFunctionOpenID.ID_Invalid;
        tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(sConfig.AcWGQiBaoBaseId);
        if (tab != null)
            if (tab.FunctionBaseID != -1)
                funcOpenId = (EFunctionOpenID)tab.FunctionBaseID;
        m_AcBaseMenuList.Add(InitAcBaseMenu(sConfig.AcWGQiBaoBaseId, sConfig.AcWGQiBaoStartTime, sConfig.AcWGQiBaoEndTime, funcOpenId, EMissionFlagId.EMF_Invalid));
    }

    void ResetConfigVar()
    {
        m_AcBaseMenuList = null;
    }

    AcBaseMenu InitAcBaseMenu(int acId, DateTime tStart, DateTime tEnd, EFunctionOpenID funcOpenId = EFunctionOpenID.ID_Invalid, EMissionFlagId mfId = EMissionFlagId.EMF_Invalid)
    {
        var config = new AcBaseMenu
        {
            AcID = acId,
            tStart = tStart,
            tEnd = tEnd,
            funcOpenId = funcOpenId,
            mfId = mfId
        };
        return config;
    }

    void CheckConfigAcBaseMenu()
    {
        // Does nothing while m_AcBaseMenuList is null, that is, between OnDisable and the next
        // OnEnable.
        if (m_AcBaseMenuList != null)
        {
            for (int i = 0; i < m_AcBaseMenuList.Count; i++)
            {
                var config = m_AcBaseMenuList[i];
                AddOrDelAcBaseMenu(config.AcID, config.tStart, config.tEnd, config.funcOpenId, config.mfId);
            }
        }
    }

    void RefreshConfigVar()
    {
        // Handler for the server-config reply: it rebuilds the entries from the new ServerCfg,
        // applies them and relayouts without sorting, so newly added rows sit at the end until the
        // next rebuild.
        InitConfigVar();
        CheckConfigAcBaseMenu();
        UpdateActivityList();
    }
    #endregion

    #region Drop

    /// <summary>
    /// Horizontal side the drop list shifts toward relative to the clicked parent; OnShowDropList
    /// maps it to an x offset.
    /// </summary>
    public enum DropListAnchors
    {
        Left,
        Center,
        Right,
    }
    /// <summary>
    /// Parent rows whose DropBtnIDList names the children placed in the drop grid. The list is
    /// static and shared.
    /// </summary>
    public static List<int> m_DropMenuID = new List<int> { 8000, 8001, 8002, 8003, 8004 };
    /// <summary>
    /// Layout offsets in UI units: COMMON_WIDTH is the x shift per anchor, and COMMON_HEIGHT is
    /// used for the panel drop and the background offset.
    /// </summary>
    private const float COMMON_WIDTH = -66;
    private const float COMMON_HEIGHT = -80;   
    /// <summary>
    /// Rows of three buttons in the open drop list; never below 1.
    /// </summary>
    private int m_Line = 1;
    private Vector3 m_ShowItemPos = Vector3.zero;

    private TweenAlpha m_TwAlpha;   
    private TweenPosition m_TwPos;
    /// <summary>
    /// Direction of the last PlayTween, read by OnFinished and CloseDropList.
    /// </summary>
    private bool m_Forward;

    private void InitDropData()
    {
        m_DropOpendedID = new List<int>();
        m_InitDropListID = new List<int>();     
        m_DropDataList = new List<Tab_ActivityBase>();
        m_DropObjList = new List<ActivityMenuItem>();
        // Starts hidden; OnShowDropList activates it.
        m_DropListRoot.SetActive(false);

        for (var i = 0; i < m_DropMenuID.Count; i++)
        {
            var id = m_DropMenuID[i];
            var tabActivityBase = DataInstance<Tab_ActivityBase>.Instance.GetDataById(id);
            if (tabActivityBase != null)
            {
                for (var j = 0; j < tabActivityBase.DropBtnIDList.Count; j++)
                {
                    // Negative entries are skipped. Zero is kept here, while the parent check in
                    // SetDropBtn counts only IDs above zero.
                    if (tabActivityBase.DropBtnIDList[j] >= 0)
                    {
                        m_InitDropListID.Add(tabActivityBase.DropBtnIDList[j]);
                    }
                }
            }
        }
    }

    private void SetDropBtn()
    {
        m_DropObjList.Clear();
        m_DropDataList.Clear();
        m_DropOpendedID.Clear();

        var opendDrop = 0;
        // m_DropDataList keeps the current m_RunTimeDataList order, while m_DropOpendedID is
        // sorted by ID further down, so the two lists need not line up.
        for (int i = 0; i < m_RunTimeDataList.Count; i++)
        {
            var data = m_RunTimeDataList[i];
            if (m_InitDropListID.Contains(data.ID))
            {
                opendDrop++;
                m_DropOpendedID.Add(data.ID);
                m_DropDataList.Add(data);
            }
        }
        //移除冗余按钮
        for (var i = 0; i < m_DropOpendedID.Count; i++)
        {
            // Removes one occurrence per collected ID, scanning from the end. Each ID came from
            // m_RunTimeDataList, so a match is found before the scan leaves the list.
            for (var j = m_RunTimeDataList.Count - 1; j < m_RunTimeDataList.Count; j--)
            {
                if (m_RunTimeDataList[j] != null && m_RunTimeDataList[j].ID == m_DropOpendedID[i])
                {
                    m_RunTimeDataList.Remove(m_RunTimeDataList[j]);
                    break;
                }
            }
        }

        // With no open child, every parent button is recycled and the grid is left as it was, with
        // m_DropObjList empty.
        if (m_DropOpendedID.Count == 0)
        {
            for (var i = 0; i < m_DropMenuID.Count; i++)
            {
                var itemData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(m_DropMenuID[i]);
                if (itemData != null)
                {
                    var menuItem = GetMenuItem(itemData.ID);
                    if (menuItem != null && menuItem.ActivityData != null)
                        RecycleItem(menuItem);
                }
            }

            return;
        }

        m_DropOpendedID.Sort((x, y) => x - y);
        var dropTrans = m_DropGrid.transform;
        // Grows the grid to one child per open child row by cloning m_ItemRoot inactive. Children
        // are never destroyed here, only hidden.
        if (dropTrans.childCount < opendDrop)
        {
            var count = opendDrop - dropTrans.childCount;
            for (var i = 0; i < count; i++)
            {
                NGUITools.AddChild(m_DropGrid.gameObject, m_ItemRoot, false).SetActive(false);
            }
        }

        //更新按钮属性
        for (var i = 0; i < dropTrans.childCount; i++)
        {
            var item = dropTrans.GetChild(i);
            var go = item.gameObject;
            // The first m_DropDataList.Count children are bound in order and the rest hidden.
            // Which bound ones are visible is decided per parent in OnShowDropList.
            if (i < m_DropDataList.Count)
            {
                var data = m_DropDataList[i];
                var scp = CheckAndAddComp<ActivityMenuItem>(go, true);
                scp.InitItem(data, i);
                go.name = data.Name;
                m_DropObjList.Add(scp);
            }
            else
            {
                go.SetActive(false);
            }
        }

        m_DropGrid.Reposition();

        //检测是否要下折按钮可见
        for (int i = 0; i < m_DropMenuID.Count; i++)
        {
            var data = DataInstance<Tab_ActivityBase>.Instance.GetDataById(m_DropMenuID[i]);
            if (data != null)
            {
                //检测是否有可开启功能
                var childOpend = 0;
                for (var j = 0; j < data.DropBtnIDList.Count; j++)
                {
                    if (data.DropBtnIDList[j] > 0)
                    {
                        if (m_DropOpendedID.Contains(data.DropBtnIDList[j]))
                        {
                            childOpend++;
                        }
                    }
                }
                // A parent stays listed while at least one of its children is open; otherwise its
                // button is recycled.
                if (childOpend > 0)
                {
                    if (!IsContains(m_DropMenuID[i]))
                    {
                        m_RunTimeDataList.Add(data);
                    }
                }
                else
                {
                    var menuItem = GetMenuItem(data.ID);
                    if (menuItem.ActivityData != null)
                        RecycleItem(menuItem);
                }
            }
        }
    }
    private void OnShowDropList(ActivityMenuItem vItem, DropListAnchors anchors)
    {
        if (vItem == null)
        {
            return;
        }
        //如果再次点击则为关闭被打开的DropList
        if (m_ShowDropRootItem != null)
        {
            // If either item has no data, the click is ignored and the open list stays.
            if (vItem.ActivityData == null || m_ShowDropRootItem.ActivityData == null)
            {
                return;
            }
            if (vItem.ActivityData.ID == m_ShowDropRootItem.ActivityData.ID)
            {
                CloseDropList();
                return;
            }
        }
        // Another list is visible or still fading: remember this request, close, and let
        // OnFinished reopen it after the close tween ends.
        if (m_DropListRoot.activeSelf)
        {
            m_CacheItem = vItem;
            m_CacheAnchors = anchors;
            CloseDropList();
            return;
        }

        m_CacheItem = null;
        m_DropListItemCount = 0;
        m_ShowDropRootItem = vItem;
        var offsetX = 0f;
        // Left shifts right by 66 and Right shifts left by 66. The offset only affects
        // m_ShowItemPos.x, which PlayTween uses as the list's x, while the panel itself keeps x =
        // 0.
        switch (anchors)
        {
            case DropListAnchors.Left:
                {
                    offsetX = -COMMON_WIDTH;
                }
                break;
            case DropListAnchors.Center:
                {
                    offsetX = 0;
                }
                break;
            case DropListAnchors.Right:
                {
                    offsetX = COMMON_WIDTH;
                }
                break;
        }
        //Show中间Root菜单下折按钮
        var idT = vItem.ActivityData.DropBtnIDList;
        // Only drop items listed in this parent's DropBtnIDList are switched on; items belonging
        // to other parents are switched off.
        for (int i = 0; i < m_DropObjList.Count; i++)
        {
            var item = m_DropObjList[i];
            if (item != null && item.ActivityData != null)
            {
                var tExist = idT.Contains(item.ActivityData.ID);
                if (tExist)
                {
                    m_DropListItemCount++;
                }
                item.gameObject.SetActive(tExist);
            }
        }

        //计算当前DropList所需要的行数
        m_Line = 1;
        //根据数量计算出Grid行数
        if (m_DropListItemCount > 0)
        {
            // Rounds up to whole rows of three. For example, 4 children give 4 / 3 = 1 plus 1 for
            // the remainder, so 2 rows, and m_DropListItemCount becomes 6. With no children m_Line
            // stays 1.
            m_Line = m_DropListItemCount / 3;//3行
            if (m_DropListItemCount % 3 != 0)
            {
                m_Line++;
            }
            m_DropListItemCount = m_Line * 3;//已经预设了有3个折叠菜单
        }
        m_DropListRoot.SetActive(true);
        m_DropGrid.Reposition();
        //计算位置
        var pos = vItem.transform.localPosition;
        pos.x += offsetX;
        // The panel sits 60 units below the parent button, since COMMON_HEIGHT + 20 = -60.
        pos.y += COMMON_HEIGHT + 20;
        m_DropPanel.transform.localPosition = new Vector3(0, pos.y, 0);
        m_ShowItemPos = pos;

        //设置背景图

        m_DropBgSprite.gameObject.SetActive(true);
        // The background grows 104 units per row, and its y is (m_Line - 1) * -80 / 2 - 14. So 1
        // row gives -14 and 2 rows give -54.
        m_DropBgSprite.SetRect(0, 0, 257.4f, 104 * m_Line);
        pos = m_DropBgSprite.transform.localPosition;
        pos.x = 0;
        pos.y = (m_Line - 1) * COMMON_HEIGHT / 2 - 14;
        m_DropBgSprite.transform.localPosition = pos;            
        PlayTween(true);
    }



    private void CloseDropList()
    {
        // Plays the reverse tween if the list is visible or the last tween ran forward, so a list
        // still opening is also closed. OnFinished hides the root when the reverse tween ends.
        if (m_DropListRoot.activeSelf || m_Forward)
        {
            PlayTween(false);
        }
        // Both branches clear the open parent, so the next click on any parent opens its list
        // instead of closing it.
        if (m_ShowDropRootItem != null)
        {
            if (m_ShowDropRootItem.ActivityData == null)
            {
                m_ShowDropRootItem = null;
                return;
            }
            m_ShowDropRootItem = null;
        }
    }

    private void PlayTween(bool forward)
    {
        var v = Vector3.zero;
        v.x = m_ShowItemPos.x;
        // Tween components are fetched lazily from m_DropListRoot, and OnFinished is added only on
        // that first fetch, so it is registered once.
        if (m_TwAlpha == null || m_TwPos == null)
        {
            m_TwAlpha = m_DropListRoot.GetComponent<TweenAlpha>();
            m_TwPos = m_DropListRoot.GetComponent<TweenPosition>();
            m_TwPos.onFinished.Add(new EventDelegate(OnFinished));
        }

        // Slides between y 70 (from) and y 0 (to) at x = m_ShowItemPos.x. The root is first
        // snapped to the from point, and Play(false) runs the tween backwards.
        m_TwPos.to = v;
        v.y = 70;
        m_TwPos.from = v;
        m_DropListRoot.transform.localPosition = v;
        m_DropBgSprite.gameObject.SetActive(true);
        m_TwAlpha.Play(forward);
        m_TwPos.Play(forward);
        m_Forward = forward;
    }

    private void OnFinished()
    {
        if (m_Forward)
        {
            m_DropBgSprite.gameObject.SetActive(true);
        }
        else
        {
            // After the reverse tween the root is hidden, which lets a cached request pass the
            // activeSelf test in OnShowDropList.
            m_DropListRoot.SetActive(m_Forward);
        }

        // OnShowDropList clears m_CacheItem on its show path, so a cached request replays only
        // once.
        if (m_CacheItem != null)
        {
            OnShowDropList(m_CacheItem, m_CacheAnchors);
        }
    }

    public void CheckToClose()
    {
        var allOut = true;
        // Editor and standalone builds test the mouse; every other platform tests touches.
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            // Only a frame with a press of button 0 is tested. A press that hits no
            // FunctionMenu-tagged collider whose parent is DropGrid, MenuRoot or DropList closes
            // the list.
            if (GameManager.gameManager.PhysicHelper.GetMouseButtonDown(0))
            {
                Vector3 mpos = Input.mousePosition;
                Ray ray = UICamera.mainCamera.ScreenPointToRay(mpos);
                RaycastHit[] hits = Physics.RaycastAll(ray);
                for (int i = 0; i < hits.Length; ++i)
                {
                    RaycastHit hit = hits[i];
                    GameObject objHit = hit.collider.gameObject;
                    string strParent = objHit.transform.parent.name;
                    if (objHit.CompareTag("FunctionMenu"))
                    {
                        if (strParent.Equals("DropGrid") ||
                            strParent.Equals("MenuRoot") ||
                            strParent.Equals("DropList"))
                        {
                            allOut = false;
                            break;
                        }
                    }
                }

                if (allOut)
                {
                    CloseDropList();
                }
            }
        }
        else
        {
            var touchCount = Input.touchCount;
            if (touchCount > 0)
            {
                for (var i = 0; i < touchCount; i++)
                {
                    var touch = Input.GetTouch(i);
                    // Any touch in Moved, Ended or Stationary keeps the list open for this frame.
                    // A close can therefore only happen on a frame whose touches are all Began or
                    // Canceled and all miss the menu.
                    if (touch.phase == TouchPhase.Moved
                        || touch.phase == TouchPhase.Ended
                        || touch.phase == TouchPhase.Stationary)
                    {
                        allOut = false;
                        break;
                    }

                    var ray = UICamera.mainCamera.ScreenPointToRay(touch.position);
                    var hits = Physics.RaycastAll(ray);
                    for (var j = 0; j < hits.Length; ++j)
                    {
                        var hit = hits[j];
                        var objHit = hit.collider.gameObject;
                        var strParent = objHit.transform.parent.name;
                        if (objHit.CompareTag("FunctionMenu"))
                        {
                            if (strParent.Equals("DropGrid") ||
                                strParent.Equals("MenuRoot") ||
                                strParent.Equals("DropList"))
                            {
                                allOut = false;
                                break;
                            }
                        }
                    }
                    // Stops scanning the remaining touches once one has kept the list open.
                    if (allOut==false)break;
                }
                if (allOut)
                {
                    CloseDropList();
                }
            }
        }
    }
    #endregion

    private void UpdateActivityMenuRedPoint()
    {
        // Handler for Event_UpdateActivityMenuRedPoint: it calls Tikc_Minute(true) on the button
        // of every row laid out under the current open state. GetMenuItem may hand back a parked
        // or new item for a row with no shown button.
        for (int i = 0; i < m_RunTimeDataList.Count; i++)
        {
            var activityData = m_RunTimeDataList[i];
            if (!activityData.IsStillShow && !m_IsOpen)
                continue;

            var comp = GetMenuItem(activityData.ID, out bool bFirst);
            comp.Tikc_Minute(true);
        }
    }
}
