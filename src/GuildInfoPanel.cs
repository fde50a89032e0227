using Garrevex;

/// <summary>
/// The guild information page. Its upgrade red point shows while the guild can still rise a
/// level (the guild window fixes the top level at 10) and its capital reaches what the level's
/// row of the guild table needs.
/// </summary>
public class GuildInfoPanel : ComponentBase
{
    private const int MaxGuildLevel = 10;

    public static bool GuildUpgradeRedPoint()
    {
        GuildMemberUnit curGuild = GameManager.gameManager.GuildManager.CurGuild;
        if (curGuild == null || curGuild.GuildLevel >= MaxGuildLevel)
        {
            return false;
        }
        Tab_GuildBase tabGuild = DataInstance<Tab_GuildBase>.Instance.GetDataById(curGuild.GuildLevel);
        return tabGuild != null && curGuild.Capital >= tabGuild.NeedMoney;
    }
}
