using Garrevex;

/// <summary>
/// 查看消耗型道具: the server names a consumable in the bag (GuidId). The consumable's view is not
/// on this side yet, so the item is only logged.
/// </summary>
public class GC_CheckConsumptionItemHandler
{
    public static void Execute(object msg)
    {
        GC_CheckConsumptionItem vMsg = msg as GC_CheckConsumptionItem;
        if (vMsg == null)
        {
            return;
        }
        Games.Item.CItem item = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByGuid(vMsg.GuidId);
        LogModule.DebugLog("GC_CheckConsumptionItem: " + vMsg.GuidId + (item != null ? " item " + item.ItemId : " not in bag"));
    }
}
