using Games.Item;
using Games.LogicObj;
using Garrevex;

/// <summary>
/// An item was taken out of the warehouse: the stack named by DeleteItemGuid leaves the warehouse
/// and the taken items and equipment are added to the bag.
/// </summary>
public class GC_DeleteWarehouseItemHandler
{
    public static void Execute(object msg)
    {
        GC_DeleteWarehouseItem packet = msg as GC_DeleteWarehouseItem;
        if (packet == null)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.WarehouseData.RemoveWarehouseItem(packet.DeleteItemGuid);
        playerData.BackPack.AddItem(packet.AddItemList);
        playerData.BackPack.AddItem(packet.AddEquipList);

        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer != null)
        {
            mainPlayer.OnItemChange();
        }
    }
}
