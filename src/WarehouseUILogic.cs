using Games.Item;
using Garrevex;

/// <summary>
/// Moves of items between the backpack and the personal warehouse. The server moves the item and
/// answers with the warehouse add/delete messages, whose handlers update both containers.
/// </summary>
public class WarehouseUILogic
{
    /// <summary>
    /// bAdd true stores the item from the backpack into the warehouse, false takes it back out.
    /// targetContainer is where the item goes (the warehouse or the backpack); an empty item or a
    /// missing container sends nothing.
    /// </summary>
    public static void AddOrRemoveWarehouseItem(CItemContainer targetContainer, CItem item, bool bAdd)
    {
        if (targetContainer == null || item == null || !item.IsValid())
        {
            return;
        }
        if (bAdd)
        {
            CG_RequestAddItemToWarehouse ask = new CG_RequestAddItemToWarehouse();
            ask.ItemGuid = item.ItemGuid;
            NetworkSystem.Instance.SendMessage(ask);
        }
        else
        {
            CG_RequestDeleteItemFromWarehouse ask = new CG_RequestDeleteItemFromWarehouse();
            ask.ItemGuid = item.ItemGuid;
            NetworkSystem.Instance.SendMessage(ask);
        }
    }
}
