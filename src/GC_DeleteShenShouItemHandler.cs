/*
 * Removes the ShenShou items listed in the packet from ShenShouData, then fires the shared
 * add-or-delete event so views reload the changed collection.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

/// <summary>
/// 删除神兽
/// </summary>
public class GC_DeleteShenShouItemHandler
{
    public static void Execute(object msg)
    {
        GC_DeleteShenShouItem packet = msg as GC_DeleteShenShouItem;

        if (packet == null)
            return;

        GameManager.gameManager.PlayerDataPool.ShenShouData.DeleteShenShouItem(packet.ItemList);
        CEventManager.Instance.FireEvent(EEventType.Event_AddorDeleteShenShouItem);
    }
}
