/*
 * Keeps guild data for the guild windows in one of two shapes: a dictionary of all guilds by guid,
 * filled only by the list constructor, or the player's own guild with a member index. For the own
 * guild, CurGuild.GuildMemberDataList and m_GuildMemberDict must always hold the same members.
 * SetCurGuild, PutMember and DelGuildMember are the only paths that change membership, and each
 * updates both together. Staged member replies go through InitData, which rebuilds on the first
 * stage and merges on later ones. The other setters write single fields of CurGuild and do nothing
 * while there is no current guild.
 */
using System.Collections.Generic;
using Garrevex;

/// <summary>
/// GuildManager keeps two of these: one for the list of all guilds (GuildDict) and one for the
/// player's own guild (CurGuild with its members by guid in GuildMemberDict, applicants,
/// announcements and the player's guild red packet count).
/// </summary>
public class GuildContainer
{
    private Dictionary<long, GuildMemberUnit> m_GuildDict = new Dictionary<long, GuildMemberUnit>();
    /// <summary>
    /// Index of the current guild's members by CharGuid; it holds exactly the members in
    /// CurGuild.GuildMemberDataList.
    /// </summary>
    private Dictionary<long, WELTATROGuildMember> m_GuildMemberDict = new Dictionary<long, WELTATROGuildMember>();
    private GuildMemberUnit m_CurGuild;
    private int m_GuildSharedRedNum;

    public GuildContainer()
    {
    }

    // The list of all guilds.
    public GuildContainer(List<WELTATROGuildData> guildData)
    {
        if (guildData == null)
        {
            return;
        }
        for (int i = 0; i < guildData.Count; i++)
        {
            if (guildData[i] == null)
            {
                continue;
            }
            // A guid that appears twice keeps its last entry; null entries are skipped.
            m_GuildDict[guildData[i].Guid] = new GuildMemberUnit(guildData[i]);
        }
    }

    // The player's own guild.
    public GuildContainer(WELTATROGuildData guildMemberData)
    {
        SetCurGuild(guildMemberData);
    }

    public Dictionary<long, GuildMemberUnit> GuildDict
    {
        get { return m_GuildDict; }
    }

    public Dictionary<long, WELTATROGuildMember> GuildMemberDict
    {
        get { return m_GuildMemberDict; }
    }

    public GuildMemberUnit CurGuild
    {
        get { return m_CurGuild; }
    }

    public List<WELTATROGuildMember> GuildMembers
    {
        // With a guild this is the live member list, not a copy, and sorting or editing it shows
        // through; without one it is a new empty list on each call.
        get { return m_CurGuild != null ? m_CurGuild.GuildMemberDataList : new List<WELTATROGuildMember>(); }
    }

    public List<GuildMemberUnit> GetGuildsList()
    {
        // A snapshot copy in dictionary enumeration order, so changes to it do not touch
        // GuildDict.
        return new List<GuildMemberUnit>(m_GuildDict.Values);
    }

    // Chief of a guild of the guild list, 0 if the guild is not listed.
    public long GetChiefGuidByPosition(long guildId)
    {
        GuildMemberUnit guild;
        if (m_GuildDict.TryGetValue(guildId, out guild))
        {
            return guild.ChiefGuid;
        }
        return 0;
    }

    /// <summary>
    /// Members come in stages: stage 1 (or a single answer, stage 0) brings the guild with its first
    /// members, later stages bring more members.
    /// </summary>
    public void InitData(GC_GetAllGuildMembersData_Ret vMsg)
    {
        if (vMsg == null || vMsg.GuildData == null)
        {
            return;
        }

        // Stage 0 or 1 rebuilds the guild from this message. A later stage that arrives before any
        // guild is set is treated as the base as well, so its members are not dropped.
        if (vMsg.Stage <= 1 || m_CurGuild == null)
        {
            SetCurGuild(vMsg.GuildData);
            return;
        }

        // A later stage adds only members and ignores the guild fields it carries. A member
        // already present is replaced by the new entry.
        for (int i = 0; i < vMsg.GuildData.Members.Count; i++)
        {
            PutMember(vMsg.GuildData.Members[i]);
        }
    }

    private void SetCurGuild(WELTATROGuildData data)
    {
        m_CurGuild = new GuildMemberUnit(data);
        // Clearing first ensures that members of a previous guild do not stay indexed.
        m_GuildMemberDict.Clear();
        List<WELTATROGuildMember> members = m_CurGuild.GuildMemberDataList;
        // The unit's member list is taken out and emptied, then refilled through PutMember.
        // Duplicate CharGuids therefore collapse to the last one, and the dictionary and list come
        // out matched.
        m_CurGuild.GuildMemberDataList = new List<WELTATROGuildMember>();
        for (int i = 0; i < members.Count; i++)
        {
            PutMember(members[i]);
        }
    }

    // Adds a member, or replaces the entry of the same player.
    private void PutMember(WELTATROGuildMember member)
    {
        if (member == null || m_CurGuild == null)
        {
            return;
        }
        WELTATROGuildMember old;
        if (m_GuildMemberDict.TryGetValue(member.CharGuid, out old))
        {
            // The old entry is removed so the list keeps one entry per CharGuid. A replaced member
            // moves to the end of the list.
            m_CurGuild.GuildMemberDataList.Remove(old);
        }
        m_GuildMemberDict[member.CharGuid] = member;
        m_CurGuild.GuildMemberDataList.Add(member);
    }

    public bool AddGuildMember(long guildId, WELTATROGuildMember guildMember)
    {
        // The join is accepted only for the current guild. Any other guildId, or no guild at all,
        // returns false and changes nothing.
        if (m_CurGuild == null || guildMember == null || m_CurGuild.GuildGuidId != guildId)
        {
            return false;
        }
        PutMember(guildMember);
        // The new member is no longer an applicant.
        m_CurGuild.GuildProposersList.RemoveAll(p => p.CharGuid == guildMember.CharGuid);
        return true;
    }

    public bool DelGuildMember(long playerId)
    {
        WELTATROGuildMember member;
        if (m_CurGuild == null || !m_GuildMemberDict.TryGetValue(playerId, out member))
        {
            return false;
        }
        // The member is removed from both structures so they stay matched.
        m_GuildMemberDict.Remove(playerId);
        m_CurGuild.GuildMemberDataList.Remove(member);
        return true;
    }

    // 交换职务: the up player takes the position; the down player, if any, takes the up player's
    // old one.
    public bool ChangeGuildMemPosition(int position, long upPlayerId, long downPlayerId)
    {
        WELTATROGuildMember upMember;
        if (!m_GuildMemberDict.TryGetValue(upPlayerId, out upMember))
        {
            return false;
        }
        // Example: the up player holds position 3 and takes position 1, and the down player, who
        // held 1, gets 3. If downPlayerId is 0, equals the up player or is not a member, only the
        // up player changes, and the call still returns true.
        int oldPosition = upMember.GuildPosition;
        upMember.GuildPosition = position;

        WELTATROGuildMember downMember;
        if (downPlayerId != 0 && downPlayerId != upPlayerId && m_GuildMemberDict.TryGetValue(downPlayerId, out downMember))
        {
            downMember.GuildPosition = oldPosition;
        }
        return true;
    }

    // -1 when the player is not a member.
    public int GetGuildMemberPosition(long playerId)
    {
        WELTATROGuildMember member;
        if (m_GuildMemberDict.TryGetValue(playerId, out member))
        {
            return member.GuildPosition;
        }
        return -1;
    }

    public void SetGuildMemberPositionAndGroup(long playerId, int groupId, int guildPosition)
    {
        WELTATROGuildMember member;
        if (m_GuildMemberDict.TryGetValue(playerId, out member))
        {
            member.GroupId = groupId;
            member.GuildPosition = guildPosition;
        }
    }

    public void SetGuildProposers(List<WELTATROGuildProposer> proposerList)
    {
        if (m_CurGuild == null)
        {
            return;
        }
        // The caller's list is copied, so later changes to it do not reach the guild; null becomes
        // an empty list.
        m_CurGuild.GuildProposersList = proposerList != null
            ? new List<WELTATROGuildProposer>(proposerList)
            : new List<WELTATROGuildProposer>();
    }

    public void SetGuildProposerClear()
    {
        if (m_CurGuild != null)
        {
            m_CurGuild.GuildProposersList.Clear();
        }
    }

    public List<WELTATROGuildProposer> GetGuildProposers()
    {
        // Returns the live applicant list, or null when there is no guild, unlike
        // GetGuildAnnouncement, which returns an empty list.
        return m_CurGuild != null ? m_CurGuild.GuildProposersList : null;
    }

    public void SetAutoAccept(bool result)
    {
        if (m_CurGuild != null)
        {
            m_CurGuild.IsAutoAccept = result;
        }
    }

    public void SetGuildAnnouncement(List<WELTATROGuildAnnouncement> announcementList)
    {
        if (m_CurGuild == null)
        {
            return;
        }
        m_CurGuild.GuildAnnouncementList = announcementList != null
            ? new List<WELTATROGuildAnnouncement>(announcementList)
            : new List<WELTATROGuildAnnouncement>();
    }

    public List<WELTATROGuildAnnouncement> GetGuildAnnouncement()
    {
        return m_CurGuild != null ? m_CurGuild.GuildAnnouncementList : new List<WELTATROGuildAnnouncement>();
    }

    public void SetGuildDesc(string desc)
    {
        if (m_CurGuild != null)
        {
            m_CurGuild.GuildDesc = desc;
        }
    }

    public void SetGuildName(string name)
    {
        if (m_CurGuild != null)
        {
            m_CurGuild.GuildName = name;
        }
    }

    public void SetGuildWX(string wx)
    {
        if (m_CurGuild != null)
        {
            m_CurGuild.GuildWX = wx;
        }
    }

    public void SetGuildFormationLevel(int level)
    {
        if (m_CurGuild != null)
        {
            m_CurGuild.FormationLevel = level;
        }
    }

    public void SetGuildFormationExp(int exp)
    {
        if (m_CurGuild != null)
        {
            m_CurGuild.FormationExp = exp;
        }
    }

    public void SetGuildFormationResearchTime(long time)
    {
        if (m_CurGuild != null)
        {
            m_CurGuild.FormationResearchTime = time;
        }
    }

    public void SetGuildCapital(int capital)
    {
        if (m_CurGuild != null)
        {
            m_CurGuild.Capital = capital;
        }
    }

    public List<WELTATROGuildMember> GetNamesByPosition(int position)
    {
        List<WELTATROGuildMember> result = new List<WELTATROGuildMember>();
        if (m_CurGuild == null)
        {
            return result;
        }
        // Results follow the list's current order, so they reflect the last SortGuildMemberByType.
        for (int i = 0; i < m_CurGuild.GuildMemberDataList.Count; i++)
        {
            if (m_CurGuild.GuildMemberDataList[i].GuildPosition == position)
            {
                result.Add(m_CurGuild.GuildMemberDataList[i]);
            }
        }
        return result;
    }

    public string GetNameByPlayerId(long memberId)
    {
        WELTATROGuildMember member;
        if (m_GuildMemberDict.TryGetValue(memberId, out member))
        {
            return member.CharName;
        }
        // A player who is not a member gives an empty string rather than null.
        return string.Empty;
    }

    public int GetGuildSharedRedNum()
    {
        return m_GuildSharedRedNum;
    }

    /// <summary>
    /// The count belongs to the container, not to CurGuild, so a rebuild through InitData or
    /// SetCurGuild leaves it unchanged.
    /// </summary>
    public void SetGuildSharedRedNum(int num)
    {
        m_GuildSharedRedNum = num;
    }

    public bool GetOnlineStateByGuid(long memberId)
    {
        WELTATROGuildMember member;
        // False both for a non-member and for an offline member.
        return m_GuildMemberDict.TryGetValue(memberId, out member) && member.IsOnline;
    }

    public int GetGuildGroupOnlineMemberCount(int groupId)
    {
        int count = 0;
        foreach (WELTATROGuildMember member in m_GuildMemberDict.Values)
        {
            if (member.GroupId == groupId && member.IsOnline)
            {
                count++;
            }
        }
        return count;
    }

    public void SortGuildMemberByType(GuildSortCompare.GuildSortType type)
    {
        if (m_CurGuild != null)
        {
            // Sorts the live member list in place, which changes the order GuildMembers and
            // GetNamesByPosition return; the dictionary is unaffected.
            m_CurGuild.GuildMemberDataList.Sort(new GuildSortCompare(type));
        }
    }
}
