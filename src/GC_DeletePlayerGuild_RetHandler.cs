using Games.LogicObj;
using Garrevex;

/// <summary>
/// A member left or was removed from a guild (result 0). When it is the main player, the player
/// no longer has a guild; otherwise the member leaves the guild's member list (or the guild data
/// is replaced when the server sends it), and the open guild window redraws its members.
/// </summary>
public class GC_DeletePlayerGuild_RetHandler
{
    public static void Execute(object msg)
    {
        GC_DeletePlayerGuild_Ret packet = msg as GC_DeletePlayerGuild_Ret;
        if (packet == null)
        {
            return;
        }

        if (packet.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer != null && packet.DeletedPlayerId == mainPlayer.GUID)
        {
            playerData.GuildId = -1;
            playerData.GuildName = string.Empty;
            playerData.GuildPosition = 0;
            playerData.HonorData.UpdateGuildTile();
            return;
        }

        if (packet.GuildData != null)
        {
            GameManager.gameManager.GuildManager.SetGuildMemberData(packet.GuildData);
        }
        else
        {
            GameManager.gameManager.GuildManager.DeleteMemberFromGuild(packet.GuildId, packet.DeletedPlayerId);
        }
        GuildListPanel.ShowOpenGuild();
    }
}
