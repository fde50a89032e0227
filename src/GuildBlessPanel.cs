/// <summary>
/// Guild bless page. The red-point rule is read by UpAndRedPointManager.CheckGuild.
/// </summary>
public class GuildBlessPanel : ComponentBase
{
    public static bool CheckGuildBlessAlert()
    {
        // The bless data (GuildManager.BlessChampionInfo/BlessChampionGuild/BlessRetType) has no state that says a bless is pending.
        return false;
    }
}
