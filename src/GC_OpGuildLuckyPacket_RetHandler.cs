using System.Collections.Generic;
using Garrevex;

/// <summary>
/// Reply to CG_OpGuildLuckyPacket (Op 3 opens a packet). The changed packet, or the whole list
/// when sent, replaces the stored one of its type (0 guild, otherwise global); an opened packet is
/// then shown through the view event of the lucky-packet units.
/// </summary>
public class GC_OpGuildLuckyPacket_RetHandler
{
    public static void Execute(object msg)
    {
        GC_OpGuildLuckyPacket_Ret vMsg = msg as GC_OpGuildLuckyPacket_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        List<WELTATROGuildLuckyPacket> list = vMsg.LuckyPacketType == 0 ? playerData.GuildLuckyPacketList : playerData.GlobalLuckyPacketList;

        if (vMsg.LuckyPacketList != null && vMsg.LuckyPacketList.Count > 0)
        {
            list.Clear();
            list.AddRange(vMsg.LuckyPacketList);
        }
        else if (vMsg.LuckyPacket != null)
        {
            bool found = false;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Guid == vMsg.LuckyPacket.Guid)
                {
                    list[i] = vMsg.LuckyPacket;
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                list.Add(vMsg.LuckyPacket);
            }
        }

        if (vMsg.Op == 3 && vMsg.LuckyPacket != null)
        {
            CEventManager.Instance.FireEvent<WELTATROGuildLuckyPacket>(EEventType.Event_CheckGuildLuckyPacket, vMsg.LuckyPacket);
        }
        GameManager.gameManager.UpAndRedPointManager.CheckGuild();
    }
}
