/*
 * Switches the current Fav suit index to the one the server confirmed, then fires both
 * quick-change refresh events so equipment views read the new index.
 */
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class GC_QuickChangeFavEquip_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_QuickChangeFavEquip_Ret packet = msg as GC_QuickChangeFavEquip_Ret;

        if (packet == null)
            return;

        GameManager.gameManager.PlayerDataPool.SuitEquipData.CurrentFavIndex = packet.Index;

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateQuickChangeEquip);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateQuickChangeFavEquip);
    }
}
