/*
 * Removes the TeZhi entries named in the packet's DelList from XingHunData and fires no event.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;

public class GC_Del_TeZhi_Handler
{
    public static void Execute(object msg)
    {
        GC_Del_TeZhi packet = msg as GC_Del_TeZhi;

        if (packet == null)
            return;

        GameManager.gameManager.PlayerDataPool.XingHunData.DelTeZhiEquip(packet.DelList);
    }
}
