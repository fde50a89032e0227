/*
 * Records a newly unlocked Fav suit position with its active state and makes it the current Fav
 * index. Both quick-change refresh events then fire so views show the new slot as selected.
 */
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class GC_UnLockFavEquipPos_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_UnLockFavEquipPos_Ret packet = msg as GC_UnLockFavEquipPos_Ret;

        if (packet == null)
            return;

        GameManager.gameManager.PlayerDataPool.SuitEquipData.AddCollectionSuitEquipData(packet.Index, packet.IsActive);
        GameManager.gameManager.PlayerDataPool.SuitEquipData.CurrentFavIndex = packet.Index;

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateQuickChangeEquip);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateQuickChangeFavEquip);
    }
}
