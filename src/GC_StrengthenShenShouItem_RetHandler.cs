/*
 * Applies a ShenShou strengthening result by handing the packet's Item and DeleteList to
 * ShenShouData. The strengthen event then carries the item's Guid, before ShenShou red points are
 * rechecked and refreshed.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class GC_StrengthenShenShouItem_RetHandler
{
    public static void Execute(object msg)
    {

        GC_StrengthenShenShouItem_Ret packet = msg as GC_StrengthenShenShouItem_Ret;

        if (packet == null)
            return;

        GameManager.gameManager.PlayerDataPool.ShenShouData.StrengthenShenShouItem(packet.Item, packet.DeleteList);
        CEventManager.Instance.FireEvent< long>(EEventType.Event_StrengthenShenShou, packet.Item.Guid);

        GameManager.gameManager.UpAndRedPointManager.CheckShenShou();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenShouRedPoint);
    }
}
