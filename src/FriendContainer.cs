using System.Collections.Generic;
using Garrevex;

/// <summary>
/// The player's friend state as the server sent it in WELTATROFriend: every related player by Guid,
/// the Guids of each group, the recent contacts (newest first), the Guids with unread messages and
/// the item-sending records. FriendManager owns one and rebuilds it on each full sync.
/// </summary>
public class FriendContainer
{
    // Group 0 is the plain friend group (EFriendGroup.Friend_Group_FriendAll). A record that arrives
    // in group 5 is a player put on the black list: FriendManager drops it from the recent contacts.
    public const int FRIEND_GROUP = (int)EFriendGroup.Friend_Group_FriendAll;

    public const int BLACKNAME_GROUP = 5;

    // CG_AddFriend.FriendType: 1 adds to the black list, 2 adds as a friend.
    public const int FRIENDTYPE_BLACKNAME = 1;

    private Dictionary<long, FriendUnit> m_FriendDict = new Dictionary<long, FriendUnit>();

    private Dictionary<int, List<long>> m_FriendGroup = new Dictionary<int, List<long>>();

    private List<FriendUnit> m_RecentList = new List<FriendUnit>();

    private List<long> m_NoReadMsgList = new List<long>();

    private List<long> m_ToBeAddedList = new List<long>();

    private Dictionary<long, WELTATROFriendSendItemRecord> m_SendItemRecord = new Dictionary<long, WELTATROFriendSendItemRecord>();

    public Dictionary<long, FriendUnit> FriendDict => m_FriendDict;

    public Dictionary<int, List<long>> FriendGroup => m_FriendGroup;

    public List<FriendUnit> RecentList => m_RecentList;

    public List<long> NoReadMsgList => m_NoReadMsgList;

    public FriendContainer(WELTATROFriend vFriends)
    {
        // The friend group always exists, so readers may index FriendGroup[0] before any friend arrives.
        m_FriendGroup[FRIEND_GROUP] = new List<long>();
        if (vFriends == null)
        {
            return;
        }
        for (int i = 0; i < vFriends.Friends.Count; i++)
        {
            AddFriend(vFriends.Friends[i]);
        }
        for (int i = 0; i < vFriends.Recents.Count; i++)
        {
            WELTATROFriendMember member = vFriends.Recents[i];
            if (member == null || GetRecentFriendUnit(member.Guid) != null)
            {
                continue;
            }
            FriendUnit unit = GetFriendUnit(member.Guid);
            if (unit == null)
            {
                WELTATROFriendUnit record = new WELTATROFriendUnit();
                record.Member = member;
                unit = new FriendUnit(record);
            }
            m_RecentList.Add(unit);
        }
        for (int i = 0; i < vFriends.SendItemRecord.Count; i++)
        {
            SetSendItemRecord(vFriends.SendItemRecord[i]);
        }
    }

    public FriendUnit GetFriendUnit(long lGuid)
    {
        if (m_FriendDict.TryGetValue(lGuid, out var value))
        {
            return value;
        }
        return null;
    }

    public FriendUnit GetRecentFriendUnit(long lGuid)
    {
        for (int i = 0; i < m_RecentList.Count; i++)
        {
            if (m_RecentList[i] != null && m_RecentList[i].Guid == lGuid)
            {
                return m_RecentList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Number of friends, black-listed players not counted (FriendManager caps it at 80).
    /// </summary>
    public int GetFrienCount()
    {
        int count = 0;
        foreach (FriendUnit unit in m_FriendDict.Values)
        {
            if (!IsBlackUnit(unit))
            {
                count++;
            }
        }
        return count;
    }

    public bool IsFriend(long lGuid)
    {
        FriendUnit unit = GetFriendUnit(lGuid);
        return unit != null && !IsBlackUnit(unit);
    }

    public bool IsBlackList(long lGuid)
    {
        FriendUnit unit = GetFriendUnit(lGuid);
        return unit != null && IsBlackUnit(unit);
    }

    public bool IsFriendByGroup(long lGuid)
    {
        return IsInGroup(FRIEND_GROUP, lGuid);
    }

    public bool IsBlackNameByGroup(long lGuid)
    {
        return IsInGroup(BLACKNAME_GROUP, lGuid);
    }

    public bool IsRecent(long lGuid)
    {
        return GetRecentFriendUnit(lGuid) != null;
    }

    public bool IsRecentOnTop(long lGuid)
    {
        return m_RecentList.Count > 0 && m_RecentList[0] != null && m_RecentList[0].Guid == lGuid;
    }

    /// <summary>
    /// Adds a player or refreshes the one already held, and files it under its group.
    /// </summary>
    public void AddFriend(WELTATROFriendUnit vWeltatroFriendUnit)
    {
        if (vWeltatroFriendUnit == null || vWeltatroFriendUnit.Member == null)
        {
            return;
        }
        long guid = vWeltatroFriendUnit.Member.Guid;
        FriendUnit unit = GetFriendUnit(guid);
        if (unit == null)
        {
            unit = new FriendUnit(vWeltatroFriendUnit);
            m_FriendDict[guid] = unit;
        }
        else
        {
            RemoveFromGroups(guid);
            unit.InitData(vWeltatroFriendUnit);
        }
        if (!m_FriendGroup.TryGetValue(unit.Group, out var list))
        {
            list = new List<long>();
            m_FriendGroup[unit.Group] = list;
        }
        list.Add(guid);
        // A recent contact that is now a known player shares the same record.
        for (int i = 0; i < m_RecentList.Count; i++)
        {
            if (m_RecentList[i] != null && m_RecentList[i].Guid == guid && m_RecentList[i] != unit)
            {
                m_RecentList[i].InitData(vWeltatroFriendUnit);
            }
        }
        m_ToBeAddedList.Remove(guid);
    }

    public void DelFriend(long lGuid)
    {
        m_FriendDict.Remove(lGuid);
        RemoveFromGroups(lGuid);
    }

    public void UpdateFriendUnit(WELTATROFriendUnit vWeltatroFriendUnit)
    {
        AddFriend(vWeltatroFriendUnit);
    }

    public void UpdateFriendList(List<WELTATROFriendUnit> vWeltatroFriendUnitList)
    {
        if (vWeltatroFriendUnitList == null)
        {
            return;
        }
        for (int i = 0; i < vWeltatroFriendUnitList.Count; i++)
        {
            AddFriend(vWeltatroFriendUnitList[i]);
        }
    }

    /// <summary>
    /// Replaces the recent contacts with the server's list, keeping its order.
    /// </summary>
    public void UpdateRecentList(List<WELTATROFriendUnit> vWeltatroFriendUnitList)
    {
        m_RecentList.Clear();
        if (vWeltatroFriendUnitList == null)
        {
            return;
        }
        for (int i = 0; i < vWeltatroFriendUnitList.Count && m_RecentList.Count < FriendManager.MAX_RECENT_COUNT; i++)
        {
            WELTATROFriendUnit record = vWeltatroFriendUnitList[i];
            if (record == null || record.Member == null || IsRecent(record.Member.Guid))
            {
                continue;
            }
            FriendUnit unit = GetFriendUnit(record.Member.Guid);
            m_RecentList.Add(unit ?? new FriendUnit(record));
        }
    }

    /// <summary>
    /// Puts the contact at the top of the recent list; the oldest ones drop off past MAX_RECENT_COUNT.
    /// </summary>
    public void AddRecent(FriendUnit vFriendUnit)
    {
        if (vFriendUnit == null)
        {
            return;
        }
        DelRecent(vFriendUnit);
        m_RecentList.Insert(0, vFriendUnit);
        while (m_RecentList.Count > FriendManager.MAX_RECENT_COUNT)
        {
            m_RecentList.RemoveAt(m_RecentList.Count - 1);
        }
    }

    public void DelRecent(FriendUnit vFriendUnit)
    {
        if (vFriendUnit == null)
        {
            return;
        }
        for (int i = m_RecentList.Count - 1; i >= 0; i--)
        {
            if (m_RecentList[i] != null && m_RecentList[i].Guid == vFriendUnit.Guid)
            {
                m_RecentList.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Orders the recent contacts: lTopGuid first (when it is one of them), then those with unread
    /// messages, then the online ones, keeping the previous order otherwise.
    /// </summary>
    public void GetSortRecentList(long lTopGuid = -1L)
    {
        List<FriendUnit> top = MyListPool<FriendUnit>.Get();
        List<FriendUnit> noRead = MyListPool<FriendUnit>.Get();
        List<FriendUnit> online = MyListPool<FriendUnit>.Get();
        List<FriendUnit> rest = MyListPool<FriendUnit>.Get();
        for (int i = 0; i < m_RecentList.Count; i++)
        {
            FriendUnit unit = m_RecentList[i];
            if (unit == null)
            {
                continue;
            }
            if (lTopGuid != -1L && unit.Guid == lTopGuid)
            {
                top.Add(unit);
            }
            else if (m_NoReadMsgList.Contains(unit.Guid))
            {
                noRead.Add(unit);
            }
            else if (unit.IsOnline)
            {
                online.Add(unit);
            }
            else
            {
                rest.Add(unit);
            }
        }
        m_RecentList.Clear();
        m_RecentList.AddRange(top);
        m_RecentList.AddRange(noRead);
        m_RecentList.AddRange(online);
        m_RecentList.AddRange(rest);
        MyListPool<FriendUnit>.Recycle(top);
        MyListPool<FriendUnit>.Recycle(noRead);
        MyListPool<FriendUnit>.Recycle(online);
        MyListPool<FriendUnit>.Recycle(rest);
    }

    /// <summary>
    /// The players of one group, online first, then by friend points and level. The list comes from
    /// MyListPool and the caller gives it back.
    /// </summary>
    public List<FriendUnit> GetSortFriendList(EFriendGroup vGroup)
    {
        List<FriendUnit> list = MyListPool<FriendUnit>.Get();
        if (m_FriendGroup.TryGetValue((int)vGroup, out var guids))
        {
            for (int i = 0; i < guids.Count; i++)
            {
                FriendUnit unit = GetFriendUnit(guids[i]);
                if (unit != null)
                {
                    list.Add(unit);
                }
            }
        }
        list.Sort(CompareFriend);
        return list;
    }

    /// <summary>
    /// The friends of the other sex than the main player, sorted like GetSortFriendList. The list
    /// comes from MyListPool and the caller gives it back.
    /// </summary>
    public List<FriendUnit> GetSortFriendList()
    {
        List<FriendUnit> list = MyListPool<FriendUnit>.Get();
        var mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer == null)
        {
            return list;
        }
        int mySex = mainPlayer.Sex;
        if (m_FriendGroup.TryGetValue(FRIEND_GROUP, out var guids))
        {
            for (int i = 0; i < guids.Count; i++)
            {
                FriendUnit unit = GetFriendUnit(guids[i]);
                if (unit != null && unit.Sex != mySex)
                {
                    list.Add(unit);
                }
            }
        }
        list.Sort(CompareFriend);
        return list;
    }

    public void AddToBeAddedList(long guid)
    {
        if (!m_ToBeAddedList.Contains(guid))
        {
            m_ToBeAddedList.Add(guid);
        }
    }

    public void RemoveBeAddedList(long guid)
    {
        m_ToBeAddedList.Remove(guid);
    }

    public void SetFriendIsOnLine(long lGuid)
    {
        SetOnline(lGuid, true);
    }

    public void SetFriendIsOutLine(long lGuid)
    {
        SetOnline(lGuid, false);
    }

    public void SetSendItemRecord(WELTATROFriendSendItemRecord vSendItemRecord)
    {
        if (vSendItemRecord == null)
        {
            return;
        }
        m_SendItemRecord[vSendItemRecord.Guid] = vSendItemRecord;
    }

    /// <summary>
    /// Items already sent to the player, as the server's last record says; 0 when there is none.
    /// </summary>
    public int GetSendItemCount(long lGuid)
    {
        if (m_SendItemRecord.TryGetValue(lGuid, out var value))
        {
            return value.SendCount;
        }
        return 0;
    }

    private void SetOnline(long lGuid, bool bIsOnline)
    {
        FriendUnit unit = GetFriendUnit(lGuid);
        if (unit != null)
        {
            unit.IsOnline = bIsOnline;
        }
        FriendUnit recent = GetRecentFriendUnit(lGuid);
        if (recent != null)
        {
            recent.IsOnline = bIsOnline;
        }
    }

    private bool IsBlackUnit(FriendUnit unit)
    {
        return unit.Group == BLACKNAME_GROUP || unit.Type == FRIENDTYPE_BLACKNAME;
    }

    private bool IsInGroup(int nGroup, long lGuid)
    {
        return m_FriendGroup.TryGetValue(nGroup, out var list) && list.Contains(lGuid);
    }

    private void RemoveFromGroups(long lGuid)
    {
        foreach (List<long> list in m_FriendGroup.Values)
        {
            list.Remove(lGuid);
        }
    }

    private static int CompareFriend(FriendUnit a, FriendUnit b)
    {
        if (a.IsOnline != b.IsOnline)
        {
            return a.IsOnline ? -1 : 1;
        }
        if (a.FriendPoint != b.FriendPoint)
        {
            return b.FriendPoint.CompareTo(a.FriendPoint);
        }
        if (a.Level != b.Level)
        {
            return b.Level.CompareTo(a.Level);
        }
        return a.Guid.CompareTo(b.Guid);
    }
}
