using Garrevex;

/// <summary>
/// Reply to CG_GetGuildLuckyPacket: the guild's lucky packets, read by the lucky-packet units
/// (type 0) and the guild alert.
/// </summary>
public class GC_GetGuildLuckyPacket_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GetGuildLuckyPacket_Ret vMsg = msg as GC_GetGuildLuckyPacket_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.GuildLuckyPacketList.Clear();
        if (vMsg.GuildLuckyPacketList != null)
        {
            playerData.GuildLuckyPacketList.AddRange(vMsg.GuildLuckyPacketList);
        }
        GameManager.gameManager.UpAndRedPointManager.CheckGuild();
    }
}
