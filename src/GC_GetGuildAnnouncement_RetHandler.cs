using Garrevex;

/// <summary>
/// Reply to CG_GetGuildAnnouncement: the announcements of the player's guild, kept in the member
/// container where the guild views read them.
/// </summary>
public class GC_GetGuildAnnouncement_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GetGuildAnnouncement_Ret vMsg = msg as GC_GetGuildAnnouncement_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            return;
        }

        GuildManager guildManager = GameManager.gameManager.GuildManager;
        if (guildManager.CurGuild == null)
        {
            return;
        }
        guildManager.SetGuildAnnouncement(vMsg.Announcement);
    }
}
