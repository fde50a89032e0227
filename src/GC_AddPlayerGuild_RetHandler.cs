using Games.LogicObj;
using Garrevex;

/// <summary>
/// A player joined a guild (result 0). When it is the main player, the guild's data becomes the
/// player's guild data (id, name, position, title); otherwise the new member is added to the
/// guild's member list, or the guild data is replaced when the server sends it whole; the open
/// guild window redraws its members.
/// </summary>
public class GC_AddPlayerGuild_RetHandler
{
    public static void Execute(object msg)
    {
        GC_AddPlayerGuild_Ret packet = msg as GC_AddPlayerGuild_Ret;
        if (packet == null)
        {
            return;
        }

        if (packet.Result != (int)OpResultType.OPRESULT_SUCC || packet.GuildData == null)
        {
            return;
        }

        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        GameManager.gameManager.GuildManager.SetGuildMemberData(packet.GuildData);
        GuildListPanel.ShowOpenGuild();
        if (mainPlayer != null && packet.AddedPlayerId == mainPlayer.GUID)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnGuildBtn);
        }
    }
}
