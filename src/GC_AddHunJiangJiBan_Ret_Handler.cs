/*
 * Merges the packet's JiBan list into StarSoulData through AddYokeData, refreshes the StarSoul tab
 * red point, and refreshes StarSoul info only when entries arrived.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;

public class GC_AddHunJiangJiBan_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_AddHunJiangJiBan_Ret packet = msg as GC_AddHunJiangJiBan_Ret;

        if (packet == null)
            return;

        GameManager.gameManager.PlayerDataPool.StarSoulData.AddYokeData(packet.JiBanList);

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateStarSoulTabRedPoint);

        // An empty or null list still updates the tab red point but skips the info events and the
        // SuiCong check. Otherwise the typed info event carries only the first entry's Id.
        if (packet.JiBanList != null && packet.JiBanList.Count > 0)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateStarSoulInfo, packet.JiBanList[0].Id);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateStarSoulInfo);

            GameManager.gameManager.UpAndRedPointManager.CheckSuiCong();
        }
    }
}
