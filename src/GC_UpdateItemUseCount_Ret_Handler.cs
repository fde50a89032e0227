/*
 * Finds one backpack item by guid, sets its use count from the message, and fires the item-update
 * event.
 */
using Games.Item;
using Garrevex;

/// <summary>
/// 物品已使用次数更新
/// </summary>
public class GC_UpdateItemUseCount_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_UpdateItemUseCount_Ret vMsg = msg as GC_UpdateItemUseCount_Ret;
        if (vMsg == null)
        {
            return;
        }
        CItem item = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByGuid(vMsg.ItemGuid);
        // An item not in the backpack is ignored, and no event fires.
        if (item == null)
        {
            return;
        }
        item.ItemUseCount = vMsg.ItemUseCount;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateItem);
    }
}
