using Garrevex;

/// <summary>
/// Logic of the guild list window "GuildUI", which the guild button opens for a player without a
/// guild. Opening it asks the server for the list of all guilds (GC_GetAllGuildData_Ret keeps it in
/// GuildManager, where applying and searching look guilds up).
/// </summary>
public class GuildListPanel : ComponentBase
{
    public override void Awake()
    {
        NetworkSystem.Instance.SendMessage(new CG_GetAllGuildData());
    }
}
