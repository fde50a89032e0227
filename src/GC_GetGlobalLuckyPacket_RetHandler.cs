using Garrevex;

/// <summary>
/// Reply to CG_GetGlobalLuckyPacket: the server-wide lucky packets, read by the lucky-packet units
/// (type 1) and the guild alert.
/// </summary>
public class GC_GetGlobalLuckyPacket_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GetGlobalLuckyPacket_Ret vMsg = msg as GC_GetGlobalLuckyPacket_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.GlobalLuckyPacketList.Clear();
        if (vMsg.GlobalLuckyPacketList != null)
        {
            playerData.GlobalLuckyPacketList.AddRange(vMsg.GlobalLuckyPacketList);
        }
        GameManager.gameManager.UpAndRedPointManager.CheckGuild();
    }
}
