using Games.Item;
using Garrevex;

/// <summary>
/// 拆分物品的结果
/// </summary>
public class GC_SplitItem_RetHandler
{
    public static void Execute(object msg)
    {
        GC_SplitItem_Ret vMsg = msg as GC_SplitItem_Ret;
        if (vMsg == null)
        {
            return;
        }
        CItemContainer backPack = GameManager.gameManager.PlayerDataPool.BackPack;
        // The source stack keeps what is left; the split-off part arrives as a new stack.
        CItem origin = backPack.GetItemByGuid(vMsg.OriginItemGuid);
        if (origin != null)
        {
            origin.ItemCount = vMsg.OriginItemCount;
        }
        if (vMsg.NewItem != null)
        {
            backPack.AddItem(vMsg.NewItem);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateItem);
    }
}
