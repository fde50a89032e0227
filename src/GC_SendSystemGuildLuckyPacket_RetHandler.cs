/*
 * After a system guild lucky packet is sent, replaces the cached guild lucky-packet list with the
 * reply's list, then fires the check, show and red-point events.
 */
using Garrevex;

/// <summary>
/// 发系统帮会红包返回：带回帮会红包列表
/// </summary>
public class GC_SendSystemGuildLuckyPacket_RetHandler
{
    public static void Execute(object msg)
    {
        GC_SendSystemGuildLuckyPacket_Ret vMsg = msg as GC_SendSystemGuildLuckyPacket_Ret;
        if (vMsg == null)
        {
            return;
        }
        // The list is the guild's current one; GuildLuckyPacketUnit reads it from PlayerData.
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.GuildLuckyPacketList.Clear();
        playerData.GuildLuckyPacketList.AddRange(vMsg.GuildLuckyPacketList);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckGuildLuckyPacket);
        // The show event carries whether any packet is left in the list; an empty list passes
        // false.
        CEventManager.Instance.FireEvent(EEventType.Event_ShowGuildLuckyPacket, playerData.GuildLuckyPacketList.Count > 0);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
