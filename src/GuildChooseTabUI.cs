using Garrevex;

/// <summary>
/// Logic of the guild choice window ("GuildChooseUI"); member rows of the guild windows take their
/// class icons from it.
/// </summary>
public class GuildChooseTabUI : ComponentBase
{
    /// <summary>
    /// The class icon of a guild member; a member who is offline gets the greyed icon ("_hui").
    /// Null for a class without an icon.
    /// </summary>
    public static string GetMenPaiIconName(int nMenPai, bool bIsOnline)
    {
        string icon = Utils.GetTeamMemPaiSprite(nMenPai);
        if (icon == null || bIsOnline)
        {
            return icon;
        }
        return icon + "_hui";
    }
}
