using Garrevex;

/// <summary>
/// Answers a create-guild request. On success (result 0) the new guild's data becomes the
/// player's guild data (guild id, name, position, guild title).
/// </summary>
public class GC_CreateGuild_RetHandler
{
    public static void Execute(object msg)
    {
        GC_CreateGuild_Ret packet = msg as GC_CreateGuild_Ret;
        if (packet == null)
        {
            return;
        }

        if (packet.Result != (int)OpResultType.OPRESULT_SUCC || packet.GuildData == null)
        {
            return;
        }
        GameManager.gameManager.GuildManager.SetGuildMemberData(packet.GuildData);
        CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnGuildBtn);
    }
}
