/// <summary>
/// The guild's team (group) page. It records which group the member tip was opened from, which
/// decides the actions the tip offers.
/// </summary>
public class GuildTeamPanel : ComponentBase
{
    /// <summary>
    /// The group of the member whose tip is open: a group id above 0, -1 for members outside any
    /// group, below -1 when the tip was not opened from the team page.
    /// </summary>
    public static int ClickedGroupId = -2;
}
