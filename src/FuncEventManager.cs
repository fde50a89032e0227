/*
 * Keeps pending UI events as EventUnit objects matched by their integer EventType, in four
 * containers: a cache queue filled by AddCacheEventQueue, a wait list, a current list, and a
 * new-event queue holding at most one unit per type. In the current list, type 3 units gather team
 * invites, type 4 units gather guild invites and type 6 units carry an activity ID. The update
 * methods edit those units in place and fire CEventManager events so listeners refresh, and they
 * fire Event_FindEventUnit when an invite list ends up empty. The Check methods read player state
 * and push reminder units into the new-event queue. A separate single slot holds one action to run
 * after leaving a copy scene.
 */
using System.Collections.Generic;
using Garrevex;
using Games.GlobeDefine;

public class FuncEventManager
{
    /// <summary>
    /// AddNewEventQueue deduplicates this queue by EventType, so it never holds two units of one
    /// type.
    /// </summary>
    private Queue<EventUnit> m_NewCacheEventQueue;

    private EventUnit m_CacheEventUnitData;
    private Queue<EventUnit> m_CacheEventQueue;
    private List<EventUnit> m_WaitEventList;
    private List<EventUnit> m_CurEventList;
    /// <summary>
    /// Holds one pending action, set by SetLeaveCopySceneEvent and consumed by ExcetueLeaveEvent;
    /// it is null when nothing is pending.
    /// </summary>
    private LeaveCopySceneEventUnit m_LeaveCopySceneEventUnit;

    public FuncEventManager()
    {
        m_CacheEventQueue = new Queue<EventUnit>();
        m_WaitEventList = new List<EventUnit>();
        m_CurEventList = new List<EventUnit>();
        m_NewCacheEventQueue = new Queue<EventUnit>();
        m_LeaveCopySceneEventUnit = null;
    }

    public List<EventUnit> CurEventList
    {
        get { return m_CurEventList; }
    }

    public Queue<EventUnit> CacheEventQueue
    {
        get { return m_CacheEventQueue; }
    }

    public List<EventUnit> WaitEventQueue
    {
        get { return m_WaitEventList; }
    }

    public EventUnit CacheEventUnitData
    {
        get { return m_CacheEventUnitData; }
        set { m_CacheEventUnitData = value; }
    }

    public int CacheActivityID
    {
        set;
        get;
    }

    public Queue<EventUnit> NewCacheEventQueue
    {
        get { return m_NewCacheEventQueue; }
    }

    /// <summary>
    /// The cache queue is searched as well as the current list, so a type that is queued but not
    /// yet current still counts as present.
    /// </summary>
    public bool IsContainsCurList(int nType)
    {
        foreach (EventUnit unit in m_CacheEventQueue)
        {
            if (unit.EventType == nType)
            {
                return true;
            }
        }

        for (int i = 0; i < m_CurEventList.Count; i++)
        {
            if (m_CurEventList[i].EventType == nType)
            {
                return true;
            }
        }

        return false;
    }

    public bool IsContainsWaitList(int nType)
    {
        for (int i = 0; i < m_WaitEventList.Count; i++)
        {
            if (m_WaitEventList[i].EventType == nType)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The scan runs from the end and stops at the first hit, so only the last unit of that type is
    /// removed and earlier ones of the same type stay.
    /// </summary>
    public void RemoveCurList(int nType)
    {
        if (m_CurEventList.Count > 0)
        {
            for (int i = m_CurEventList.Count - 1; i >= 0; --i)
            {
                if (m_CurEventList[i].EventType == nType)
                {
                    m_CurEventList.RemoveAt(i);
                    break;
                }
            }
        }
    }

    // 更新currentlist(通用情况)
    public void UpdateCurList_Common(int nType, params object[] vParam)
    {
        // vParam[0] is applied to every current unit of type nType, so several units sharing the
        // type each receive the payload. Type 5 carries nothing and is skipped, and other unlisted
        // types are ignored without firing events.
        for (int i = 0; i < m_CurEventList.Count; ++i)
        {
            EventUnit unit = m_CurEventList[i];
            if (unit.EventType == nType)
            {
                if (nType == 5)
                {
                    continue;
                }
                else if (nType == 3)
                {
                    GC_TeamInvite msg = vParam[0] as GC_TeamInvite;
                    // The loop walks backwards so RemoveAt does not skip the entry that slides
                    // into index k. An old invite is dropped when it has the same sender (if both
                    // specify one), the same UserGuid or the same TeamId. E.g. old invites from
                    // teams 7 and 9 plus a new one from team 7 leave team 9 and the new invite.
                    for (int k = unit.TeamDataList.Count - 1; k >= 0; k--)
                    {
                        GC_TeamInvite temp1 = unit.TeamDataList[k];
                        if (temp1.SenderGuidSpecified && msg.SenderGuidSpecified && temp1.SenderGuid == msg.SenderGuid)
                        {
                            unit.TeamDataList.RemoveAt(k);
                        }
                        else if (temp1.UserGuid == msg.UserGuid)
                        {
                            unit.TeamDataList.RemoveAt(k);
                        }
                        else if (temp1.TeamId == msg.TeamId) // 相同队伍 保留最新的邀请
                        {
                            unit.TeamDataList.RemoveAt(k);
                        }
                    }
                    // Appended after the removals, so the newest invite sits at the end of the
                    // list.
                    m_CurEventList[i].TeamDataList.Add(vParam[0] as GC_TeamInvite);
                    // 更新当前任务面任模块数据
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateCurEvent, m_CurEventList[i]);
                    // 更新邀请面板数据（若开启）
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateInviteList);
                }
                else if (nType == 4)
                {
                    GC_InviteGuildToPlayer_Ret msg = vParam[0] as GC_InviteGuildToPlayer_Ret;
                    // Only the first entry with both the same PlayerId and the same GuildId is
                    // replaced; an invite from the same guild to another player stays.
                    for (int k = 0; k < m_CurEventList[i].GuildDataList.Count; k++)
                    {
                        if (msg.PlayerId == m_CurEventList[i].GuildDataList[k].PlayerId
                            && msg.GuildId == m_CurEventList[i].GuildDataList[k].GuildId)
                        {
                            m_CurEventList[i].GuildDataList.RemoveAt(k);
                            break;
                        }
                    }
                    m_CurEventList[i].GuildDataList.Add(vParam[0] as GC_InviteGuildToPlayer_Ret);
                    // 更新当前任务面任模块数据
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateCurEvent, m_CurEventList[i]);
                    // 更新邀请面板数据（若开启）
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateInviteList);
                }
                else if (nType == 6)
                {
                    // vParam[0] may be any object whose ToString gives an integer, e.g. 12 or
                    // "12"; anything else makes int.Parse throw.
                    int nActivityID = int.Parse(vParam[0].ToString());
                    m_CurEventList[i].AcitivityID = nActivityID;
                    // 更新当前任务面任模块数据
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateCurEvent, m_CurEventList[i]);
                }
            }
        }
    }

    // 移除指定目标
    public void UpdateCurList_Team(GC_TeamInvite vMsg)
    {
        // Only the first type 3 unit is touched, and its entry is matched with the == operator.
        // The refresh event fires even when nothing matched, and a list left empty also fires
        // Event_FindEventUnit with type 3.
        for (int i = 0; i < m_CurEventList.Count; ++i)
        {
            if (m_CurEventList[i].EventType == 3)
            {
                List<GC_TeamInvite> list = m_CurEventList[i].TeamDataList;
                for (int j = 0; j < list.Count; ++j)
                {
                    if (list[j] == vMsg)
                    {
                        list.RemoveAt(j);
                        break;
                    }
                }
                // 更新当前任务面任模块数据
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateCurEvent, m_CurEventList[i]);
                if (list.Count == 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_FindEventUnit, 3);
                }
                break;
            }
        }
    }

    // 移除指定目标
    public void UpdateCurList_Guild(GC_InviteGuildToPlayer_Ret vMsg)
    {
        // Only the first type 4 unit is touched. The last invite with the same GuildId is removed
        // whatever its PlayerId, and a list left empty fires Event_FindEventUnit with type 4.
        for (int i = 0; i < m_CurEventList.Count; ++i)
        {
            if (m_CurEventList[i].EventType == 4)
            {
                List<GC_InviteGuildToPlayer_Ret> list = m_CurEventList[i].GuildDataList;
                for (int j = list.Count - 1; j >= 0; j--)
                {
                    if (list[j].GuildId == vMsg.GuildId)
                    {
                        list.RemoveAt(j);
                        break;
                    }
                }
                // 更新当前任务面任模块数据
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateCurEvent, m_CurEventList[i]);
                if (list.Count == 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_FindEventUnit, 4);
                }
                break;
            }
        }
    }

    // 清除所有组队邀请
    public void CleanUpListTeamInvite()
    {
        // Empties the first type 3 unit's invites and always fires Event_FindEventUnit, even if
        // the list was already empty; the unit itself stays in the current list.
        for (int i = 0; i < m_CurEventList.Count; ++i)
        {
            if (m_CurEventList[i].EventType == 3)
            {
                List<GC_TeamInvite> list = m_CurEventList[i].TeamDataList;
                if (list != null)
                {
                    list.Clear();
                }
                // 更新当前任务面任模块数据
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateCurEvent, m_CurEventList[i]);
                CEventManager.Instance.FireEvent(EEventType.Event_FindEventUnit, 3);
                break;
            }
        }
    }

    public void UpdateWaitListe(EventUnit vData)
    {
        // Appends every invite of vData to each wait unit of the same type without removing
        // duplicates. Type 5 and type 6 units are left unchanged, and nothing happens when no wait
        // unit matches.
        for (int i = 0; i < m_WaitEventList.Count; i++)
        {
            if (m_WaitEventList[i].EventType == vData.EventType)
            {
                if (vData.EventType == 5)
                {
                    continue;
                }
                else if (vData.EventType == 3)
                {
                    List<GC_TeamInvite> list = vData.TeamDataList;
                    for (int j = 0; j < list.Count; j++)
                    {
                        m_WaitEventList[i].TeamDataList.Add(list[j]);
                    }
                }
                else if (vData.EventType == 4)
                {
                    List<GC_InviteGuildToPlayer_Ret> list = vData.GuildDataList;
                    for (int j = 0; j < list.Count; j++)
                    {
                        m_WaitEventList[i].GuildDataList.Add(list[j]);
                    }
                }
            }
        }
    }

    public void AddCacheEventQueue(int nType, params object[] vParam)
    {
        // A new unit is always enqueued, even when one of the same type is already queued. For
        // types 3, 4 and 6 the caller must pass at least one argument, because vParam[0] is read
        // and an empty params array throws. Types without a branch get an empty unit.
        EventUnit unit = new EventUnit();
        unit.EventType = nType;

        if (vParam != null)
        {
            if (nType == 5 || nType == 16)
            {
                // 寻路事件没有参数
            }
            else if (nType == 3)
            {
                unit.TeamDataList.Add(vParam[0] as GC_TeamInvite);
            }
            else if (nType == 4)
            {
                unit.GuildDataList.Add(vParam[0] as GC_InviteGuildToPlayer_Ret);
            }
            else if (nType == 6)
            {
                int nActivityID = int.Parse(vParam[0].ToString());
                unit.AcitivityID = nActivityID;
            }

        }
        m_CacheEventQueue.Enqueue(unit);
    }

    public void AddWaitEventList(EventUnit vData)
    {
        m_WaitEventList.Add(vData);
    }

    public EventUnit DequeueWaitEventList()
    {
        // The list must be non-empty, because index 0 of an empty list throws
        // ArgumentOutOfRangeException. Units leave from the front, in the order AddWaitEventList
        // appended them.
        EventUnit info = m_WaitEventList[0];
        m_WaitEventList.RemoveAt(0);
        return info;
    }

    public void AddNewEventQueue(EventUnit vData)
    {
        // A unit whose type is already queued is dropped rather than merged, so the earlier unit
        // and its data win.
        bool isContains = false;
        foreach (EventUnit unit in m_NewCacheEventQueue)
        {
            if (unit.EventType == vData.EventType)
            {
                isContains = true;
                break;
            }
        }
        if (!isContains)
        {
            m_NewCacheEventQueue.Enqueue(vData);
        }
    }


    public bool IsContainsNewQueue(int nType)
    {
        foreach (EventUnit unit in m_NewCacheEventQueue)
        {
            if (unit.EventType == nType)
            {
                return true;
            }
        }
        return false;
    }

    // 更新队列数据
    public void UpdateNewQueue(int nType, params object[] vParam)
    {
        // Only the first unit of that type is updated, and only the GuaJiTunShi type stores a
        // payload; for any other type the loop just stops.
        foreach (EventUnit unit in m_NewCacheEventQueue)
        {
            if (unit.EventType == nType)
            {
                if (nType == (int)EMissionUIType.EMUIT_GuaJiTunShi)
                {
                    GC_EquipTunSHiByGuaJi_Ret msg = vParam[0] as GC_EquipTunSHiByGuaJi_Ret;
                    unit.GuaJiTunShiData = msg;
                }
                break;
            }
        }
    }

    /// <summary>
    /// The checks run in a fixed order, which is also the order their units enter the queue; the
    /// VIP check only acts when IsInit is true.
    /// </summary>
    public void CheckNewEventQueue(bool IsInit = false)
    {
        CheckGuJiEvene();
        CheckMedicne();
        CheckShouHu();
        CheckFindReward();
        CheckVIPExpires(IsInit);
    }

    public void CheckGuJiEvene()
    {
        // Both bounds are strict: level 61 with 59 OCMinutes queues the unit, while level 60 or 60
        // OCMinutes does not.
        if (GameManager.gameManager.PlayerDataPool.OCMinutes < 60
            && GameManager.gameManager.PlayerDataPool.AttrData.Level > 60)
        {
            EventUnit vBarUnit = new EventUnit();
            vBarUnit.EventType = (int)EMissionUIType.EMUIT_GuaJiCiShu;
            vBarUnit.nIndexShouhu = -1;
            this.AddNewEventQueue(vBarUnit);
        }
    }

    /// <summary>
    /// VIP过期检测
    /// </summary>
    public void CheckVIPExpires(bool IsShowVIPExpires)
    {
        if (!IsShowVIPExpires)
        {
            return;
        }
        //当前等级等于0 且 VIP时间不等于0 且之前等级不等于0
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        // The mission flag is cleared after queuing, so this reminder is raised once until
        // something sets the flag again.
        if (playerData.VipLvl == 0 && playerData.VipTime != 0 && playerData.OldVipLvl != 0 &&
            GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_VIPExpires))
        {
            EventUnit vBarUnit = new EventUnit();
            vBarUnit.EventType = (int)EMissionUIType.EMUIT_VIPExpires;
            vBarUnit.nIndexShouhu = -1;
            this.AddNewEventQueue(vBarUnit);
            GameManager.gameManager.MissionManager.Missions.SetMissionFlagById(EMissionFlagId.EMF_VIPExpires, false);
        }
    }

    public void CheckMedicne()
    {
        // The check is skipped below level 20 or when the auto-buy option is on. Otherwise fewer
        // than 10 of item 102000001 in the backpack queues the reminder, e.g. 9 does and 10 does
        // not.
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 20)
        {
            return;
        }
        if (GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Type_AutoBuy))
        {
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102000001) < 10)
        {
            EventUnit vBarUnit = new EventUnit();
            vBarUnit.EventType = (int)EMissionUIType.EMUIT_GuaJiYao;
            vBarUnit.nIndexShouhu = -1;
            this.AddNewEventQueue(vBarUnit);
        }
    }

    public void CheckFindReward()
    {
        int nNum = 0;
        // Scans data ids 751 to 779 (29 ids) and counts those whose value modulo 100 is positive.
        // E.g. values 101, 200, 5 and 37 give 1, 0, 5 and 37, a count of 3, which queues the
        // reminder.
        for (int i = 751; i < 780; i++)
        {
            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)i) % 100 > 0)
            {
                nNum++;
            }
        }
        if (nNum >= 3)
        {
            EventUnit vBarUnit = new EventUnit();
            vBarUnit.EventType = (int)EMissionUIType.EMUIT_FindReward;
            vBarUnit.nIndexShouhu = -1;
            this.AddNewEventQueue(vBarUnit);
        }
    }

    public void CheckShouHu()
    {
        // Each counter tracks one pair of item ids: 0 means nothing found, -1 means an item of the
        // pair is still active, and any other value is the expired item id to report.
        int nShouHu1 = 0;
        int nShouHu2 = 0;

        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.BackPack.GetList().Count; i++)
        {
            Games.Item.CItem tempItem = GameManager.gameManager.PlayerDataPool.BackPack.GetList()[i];
            // Items with ActiveTime -1, and items that are not equipment, are ignored.
            if (tempItem.ActiveTime != -1 && tempItem.IsEquipMent())
            {
                // For an expired item, the first id of a pair is only taken when nothing is
                // recorded yet, while the second id overwrites a recorded expired id. Neither
                // overwrites -1, so one active item of a pair, seen anywhere, cancels that pair's
                // reminder.
                if (tempItem.ActiveTime < ServerTimeHelper.CurServerTime)
                {
                    if (110010043 == tempItem.ItemId && nShouHu1 == 0 && nShouHu1 != -1)
                    {
                        nShouHu1 = tempItem.ItemId;
                    }
                    else if (110010053 == tempItem.ItemId && nShouHu1 != -1)
                    {
                        nShouHu1 = tempItem.ItemId;
                    }

                    else if (110010063 == tempItem.ItemId && nShouHu2 == 0 && nShouHu2 != -1)
                    {
                        nShouHu2 = tempItem.ItemId;
                    }
                    else if (110010073 == tempItem.ItemId && nShouHu2 != -1)
                    {
                        nShouHu2 = tempItem.ItemId;
                    }
                }
                else
                {
                    if (110010043 == tempItem.ItemId || 110010053 == tempItem.ItemId)
                    {
                        nShouHu1 = -1;
                    }
                    if (110010063 == tempItem.ItemId || 110010073 == tempItem.ItemId)
                    {
                        nShouHu2 = -1;
                    }
                }
            }
        }

        // An equipped item never records an expired id; one that is still active (ActiveTime not
        // before server time) only forces its pair's counter to -1.
        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.EquipPack.GetList().Count; i++)
        {
            Games.Item.CItem tempItem = GameManager.gameManager.PlayerDataPool.EquipPack.GetList()[i];
            if (tempItem.ActiveTime >= ServerTimeHelper.CurServerTime)
            {
                if (tempItem.ItemId == 110010053 || tempItem.ItemId == 110010043)
                {
                    nShouHu1 = -1;
                    continue;
                }
            }
            if (tempItem.ActiveTime >= ServerTimeHelper.CurServerTime)
            {
                if (tempItem.ItemId == 110010063 || tempItem.ItemId == 110010073)
                {
                    nShouHu2 = -1;
                }
            }
        }

        // Both pairs use the same EventType, and AddNewEventQueue keeps one unit per type. So if
        // the first pair queues a unit, or a unit of that type is already queued, the second
        // pair's unit is dropped.
        if (nShouHu1 != 0 && nShouHu1 != -1 && (nShouHu1 == 110010043 || nShouHu1 == 110010053))
        {
            EventUnit vBarUnit = new EventUnit();
            vBarUnit.EventType = (int)EMissionUIType.EMUIT_ShouhuLose;
            vBarUnit.nIndexShouhu = nShouHu1;
            this.AddNewEventQueue(vBarUnit);
        }

        if (nShouHu2 != 0 && nShouHu2 != -1 && (nShouHu2 == 110010063 || nShouHu2 == 110010073))
        {
            EventUnit vBarUnit = new EventUnit();
            vBarUnit.EventType = (int)EMissionUIType.EMUIT_ShouhuLose;
            vBarUnit.nIndexShouhu = nShouHu2;
            this.AddNewEventQueue(vBarUnit);
        }
    }

    public void SetLeaveCopySceneEvent(ELeaveCopySceneEventType eType, params object[] vParams)
    {
        // Only ELCSE_OpenActivity is stored, and any other type leaves the slot unchanged. A later
        // call replaces an earlier pending action, and vParams[0] must parse as an integer
        // activity ID.
        if (eType == ELeaveCopySceneEventType.ELCSE_OpenActivity)
        {
            LeaveCopySceneEventUnit eventUnit = new LeaveCopySceneEventUnit();
            eventUnit.LeaveType = eType;
            eventUnit.ActivityID = int.Parse(vParams[0].ToString());
            m_LeaveCopySceneEventUnit = eventUnit;
        }
    }

    public void ExcetueLeaveEvent()
    {
        // The pending action runs at most once, because the slot is cleared afterwards even when
        // Tab_ActivityBase has no row for the activity ID.
        if (m_LeaveCopySceneEventUnit != null)
        {
            if (m_LeaveCopySceneEventUnit.LeaveType == ELeaveCopySceneEventType.ELCSE_OpenActivity)
            {
                Tab_ActivityBase tabActivityBase = DataInstance<Tab_ActivityBase>.Instance.GetDataById(m_LeaveCopySceneEventUnit.ActivityID);
                if (tabActivityBase != null)
                {
                    ActivityUtils.ActivityOnClick(tabActivityBase);
                }
            }
            m_LeaveCopySceneEventUnit = null;
        }
    }
}

/// <summary>
/// Holds the action type and activity ID that SetLeaveCopySceneEvent stores for ExcetueLeaveEvent.
/// </summary>
public class LeaveCopySceneEventUnit
{
    public ELeaveCopySceneEventType LeaveType { set; get; }
    public int ActivityID { set; get; }
    public int CopySceneID { set; get; }
    public LeaveCopySceneEventUnit() { }
}
