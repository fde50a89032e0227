using Games.Item;
using Games.LogicObj;
using Garrevex;

/// <summary>
/// An item was stored in the warehouse: the stack named by DeleteItemGuid leaves the bag and the
/// stored items and equipment are added to the warehouse.
/// </summary>
public class GC_AddWarehouseItemHandler
{
    public static void Execute(object msg)
    {
        GC_AddWarehouseItem packet = msg as GC_AddWarehouseItem;
        if (packet == null)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        CItem bagItem = playerData.BackPack.GetItemByGuid(packet.DeleteItemGuid);
        if (bagItem != null)
        {
            playerData.BackPack.DeleteItem(bagItem);
        }
        playerData.WarehouseData.AddWarehouseItem(packet.AddItemList);
        playerData.WarehouseData.AddWarehouseEquip(packet.AddEquipList);

        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer != null)
        {
            mainPlayer.OnItemChange();
        }
    }
}
