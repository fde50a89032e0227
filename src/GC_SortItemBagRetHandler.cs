/*
 * Applies a server sort result to the main player's backpack or to a warehouse page, then fires
 * the item update events.
 */
using Games.LogicObj;
using Garrevex;

/// <summary>
/// 物品整理结果（背包或仓库页）
/// </summary>
public class GC_SortItemBagRetHandler
{
    public static void Execute(object msg)
    {
        GC_SortItemBag_Ret vMsg = msg as GC_SortItemBag_Ret;
        if (vMsg == null)
        {
            return;
        }
        Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;
        // With no main player there is nowhere to apply the new order, so the result is dropped.
        if (mainPlayer == null)
        {
            return;
        }
        // A negative page index is the backpack, anything else the warehouse.
        mainPlayer.SortItemRet(vMsg.SortResult, vMsg.WarehouseIndex);
        // Only an index other than -1 fires the page event with that index; the general item
        // update fires in both cases.
        if (vMsg.WarehouseIndex != -1)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_SortItemBag, vMsg.WarehouseIndex);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateItem);
    }
}
