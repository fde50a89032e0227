using Games.Item;
using Garrevex;

/// <summary>
/// 卸下装备返回
/// </summary>
public class GC_UNEQUIP_ITEM_RETHandler
{
    public static void Execute(object msg)
    {
        GC_UNEQUIP_ITEM_RET vMsg = msg as GC_UNEQUIP_ITEM_RET;
        // 0 is success, as OR_EquipItemSuccess is for equipping.
        if (vMsg == null || vMsg.optresult != 0)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        // The piece leaves the equipped set and goes back into the bag.
        CItem item = playerData.EquipPack.DeleteItem(vMsg.equipguid, 1);
        if (item == null)
        {
            return;
        }
        playerData.BackPack.AddItem(item);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateUnEquiped, item);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateItem);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateEquipRed);
    }
}
