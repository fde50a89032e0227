/*
 * Holds one guild's client-side state: scalar fields copied from a WELTATROGuildData and four
 * lists that start empty, so reading them before any data arrives yields no entries. SetData, run
 * by the data constructor and callable again later, overwrites all of it at once.
 */
using System.Collections.Generic;
using Garrevex;

/// <summary>
/// One guild as GuildManager keeps it: its base data from WELTATROGuildData and, for the player's
/// own guild, its members, groups, applicants and announcements.
/// </summary>
public class GuildMemberUnit
{
    public long GuildGuidId;
    public string GuildName;
    public string GuildDesc;
    public string GuildWX;
    public int GuildLevel;
    public long CreatorGuidId;
    public long ChiefGuid;
    public bool IsAutoAccept;
    public int Capital;
    public int Dividend;
    public int FormationLevel;
    public int FormationExp;
    public long FormationResearchTime;

    public List<WELTATROGuildMember> GuildMemberDataList = new List<WELTATROGuildMember>();
    public List<WELTATROGuildGroup> GuildGroupDataList = new List<WELTATROGuildGroup>();
    public List<WELTATROGuildProposer> GuildProposersList = new List<WELTATROGuildProposer>();
    public List<WELTATROGuildAnnouncement> GuildAnnouncementList = new List<WELTATROGuildAnnouncement>();

    public GuildMemberUnit()
    {
    }

    /// <summary>
    /// Builds the unit straight from a server message by running SetData.
    /// </summary>
    public GuildMemberUnit(WELTATROGuildData data)
    {
        SetData(data);
    }

    public void SetData(WELTATROGuildData data)
    {
        // A null message leaves every field and list as it was, so the unit keeps its previous
        // guild rather than being cleared.
        if (data == null)
        {
            return;
        }

        GuildGuidId = data.Guid;
        GuildName = data.Name;
        GuildDesc = data.Desc;
        GuildWX = data.Weixing;
        GuildLevel = data.Level;
        CreatorGuidId = data.CreatorId;
        ChiefGuid = data.ChiefGuid;
        IsAutoAccept = data.IsAutoAccept;
        Capital = data.Capital;
        Dividend = data.Dividend;
        FormationLevel = data.FormationLevel;
        FormationExp = data.FormationExp;
        FormationResearchTime = data.FormationResearchTime;

        // Each list is replaced by a new List built from the message's collection. Changing the
        // unit's lists does not touch the message, and code still holding an old list reference
        // keeps the old contents.
        GuildMemberDataList = new List<WELTATROGuildMember>(data.Members);
        GuildGroupDataList = new List<WELTATROGuildGroup>(data.Groups);
        GuildProposersList = new List<WELTATROGuildProposer>(data.Proposers);
        GuildAnnouncementList = new List<WELTATROGuildAnnouncement>(data.Announcement);
    }
}
