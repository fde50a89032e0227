using Garrevex;

/// <summary>
/// Stores the name of the guild the player now belongs to, where the title, horn and honour views
/// read it.
/// </summary>
public class GC_AddGuild_RetHandler
{
    public static void Execute(object msg)
    {
        GC_AddGuild packet = msg as GC_AddGuild;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.GuildName = packet.GuildName;
    }
}
