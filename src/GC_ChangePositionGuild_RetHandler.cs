using Games.LogicObj;
using Garrevex;

/// <summary>
/// A guild position changed hands (result 0): the member promoted to the position and the member
/// who gave it up swap in the guild's member list; the main player's own position and guild title
/// follow when it is one of them; the open guild window redraws its members.
/// </summary>
public class GC_ChangePositionGuild_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ChangePositionGuild_Ret packet = msg as GC_ChangePositionGuild_Ret;
        if (packet == null)
        {
            return;
        }

        if (packet.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            return;
        }

        GuildManager guildManager = GameManager.gameManager.GuildManager;
        guildManager.ChangeMemberPosition(packet.GuildPosition, packet.UpPlayerId, packet.DownPlayerId);
        GuildListPanel.ShowOpenGuild();

        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer != null && (mainPlayer.GUID == packet.UpPlayerId || mainPlayer.GUID == packet.DownPlayerId))
        {
            PlayerData playerData = GameManager.gameManager.PlayerDataPool;
            playerData.GuildPosition = guildManager.GetPositionInGuild(mainPlayer.GUID);
            playerData.HonorData.UpdateGuildTile();
        }
    }
}
