/*
 * Adds the item Id and count from a HunJiang JuHun reply into StarSoulData; no refresh event is
 * fired here.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;

public class GC_HunJiangJuHun_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_HunJiangJuHun_Ret packet = msg as GC_HunJiangJuHun_Ret;

        if (packet == null)
            return;

        GameManager.gameManager.PlayerDataPool.StarSoulData.AddSoulItem(packet.ItemId, packet.ItemCount);
    }
}
