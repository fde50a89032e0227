using Garrevex;

/// <summary>
/// Logic of the guild choice window ("GuildChooseUI", window 98), which the chat window's guild button,
/// a mission's window link and the guild activities open for a player without a guild; member rows of
/// the guild windows take their class icons from it.
/// The guild to choose is the guild list (EUID_GuildListPanel, GuildListPanel), as the function menu's
/// guild entry opens it for the same player; its list and apply answers show in that window only, so
/// this window hands over to it on each opening. The list's opening hides this window into UIManager's cache
/// with its logic kept, and a cached window's next opening runs no Awake: once the list has opened the logic goes.
/// </summary>
public class GuildChooseTabUI : ComponentBase
{
    public override void Awake()
    {
        UIManager.ShowUI((int)EUIID.EUID_GuildListPanel, delegate(bool bSuccess, object[] param)
        {
            ComponentFactory.Inst.RemoveComponent(this);
        });
    }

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
