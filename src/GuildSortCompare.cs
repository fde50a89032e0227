using System.Collections.Generic;
using Garrevex;

/// <summary>
/// Orders guild members by one of the columns of the member list (level, position, this week's and
/// total contribution, online state); ties keep online members first, then the higher level.
/// </summary>
public class GuildSortCompare : IComparer<WELTATROGuildMember>
{
    public enum GuildSortType
    {
        Level = 0,
        Position,
        ThisWeekContribute,
        TotalContribute,
        Online,
    }

    private readonly GuildSortType m_SortType;

    public GuildSortCompare(GuildSortType type)
    {
        m_SortType = type;
    }

    public int Compare(WELTATROGuildMember a, WELTATROGuildMember b)
    {
        int result = 0;
        switch (m_SortType)
        {
            case GuildSortType.Level:
                result = b.CharLevel.CompareTo(a.CharLevel);
                break;
            case GuildSortType.Position:
                result = a.GuildPosition.CompareTo(b.GuildPosition);
                break;
            case GuildSortType.ThisWeekContribute:
                result = b.ThisWeekContribute.CompareTo(a.ThisWeekContribute);
                break;
            case GuildSortType.TotalContribute:
                result = b.TotalContribute.CompareTo(a.TotalContribute);
                break;
            case GuildSortType.Online:
                result = b.IsOnline.CompareTo(a.IsOnline);
                break;
        }
        if (result != 0)
        {
            return result;
        }
        if (a.IsOnline != b.IsOnline)
        {
            return b.IsOnline.CompareTo(a.IsOnline);
        }
        return b.CharLevel.CompareTo(a.CharLevel);
    }
}
