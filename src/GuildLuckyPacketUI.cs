using System.Collections.Generic;
using Garrevex;
using Games.LogicObj;

/// <summary>
/// Logic of the window "GuildLuckyPacket"; UIManager binds it to the window by name when the
/// window opens. Its alerts feed the guild button's red point: a packet the player can still open
/// (state 1, not among the receivers) or one the player sent and has still to hand out (state 2).
/// </summary>
public class GuildLuckyPacketUI : ComponentBase
{
    public static bool CheckGuildLuckyPacketAlert()
    {
        return HasAlert(GameManager.gameManager.PlayerDataPool.GuildLuckyPacketList);
    }

    public static bool CheckGlobalLuckyPacketAlert()
    {
        return HasAlert(GameManager.gameManager.PlayerDataPool.GlobalLuckyPacketList);
    }

    private static bool HasAlert(List<WELTATROGuildLuckyPacket> list)
    {
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (list == null || mainPlayer == null)
        {
            return false;
        }
        long playerGuid = mainPlayer.GUID;
        for (int i = 0; i < list.Count; i++)
        {
            WELTATROGuildLuckyPacket packet = list[i];
            if (packet.State == 1 && !packet.CopyReceiverGuid.Contains(playerGuid))
            {
                return true;
            }
            if (packet.State == 2 && packet.SenderGuid == playerGuid)
            {
                return true;
            }
        }
        return false;
    }
}
