/*
 * Updates HunJiang JuHun counts in StarSoulData. Each count is applied only when the packet
 * carries it, then the soul info view refreshes.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;

public class GC_SendHunJiangJuHunInfo_Handler
{
    public static void Execute(object msg)
    {
        GC_SendHunJiangJuHunInfo packet = msg as GC_SendHunJiangJuHunInfo;

        if (packet == null)
            return;

        // The bool tells AddSoulCount which count it receives: true for FreeCount, false for
        // LeftCount.
        if (packet.FreeCountSpecified)
            GameManager.gameManager.PlayerDataPool.StarSoulData.AddSoulCount(packet.FreeCount, true);

        if (packet.LeftCountSpecified)
            GameManager.gameManager.PlayerDataPool.StarSoulData.AddSoulCount(packet.LeftCount, false);

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateHunJiangSoulInfo);

        // Only the presence of DaliyRefresh triggers the full red-point recheck; its value is not
        // read.
        if (packet.DaliyRefreshSpecified)
            GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }
}
