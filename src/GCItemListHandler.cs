using Games.Item;
using Games.LogicObj;
using Garrevex;

/// <summary>
/// Replaces the whole item state with the server's list: bag, worn equipment, temporary bag,
/// warehouse and the saved gear sets. Every container is cleared first, so items that are gone on
/// the server are gone here too.
/// </summary>
public class GCItemListHandler
{
    public static void Execute(object msg)
    {
        GC_ItemList packet = msg as GC_ItemList;
        if (packet == null)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;

        CItemContainer backPack = playerData.BackPack;
        backPack.ClearItem();
        backPack.AddItem(packet.m_lstComItemInBag);
        backPack.AddItem(packet.m_lstEquipItemInBag);

        CItemContainer equipPack = playerData.EquipPack;
        equipPack.ClearItem();
        equipPack.AddItem(packet.m_lstEquipItemEquiped);

        CItemContainer tmpBackPack = playerData.TmpBackPack;
        tmpBackPack.ClearItem();
        tmpBackPack.AddTmpComItem(packet.m_lstComItemInTmpBag);
        tmpBackPack.AddTmpEquipItem(packet.m_lstEquipItemInTmpBag);

        playerData.WarehouseData.InitWarehouseList(packet.m_lstWarehouseComItem, packet.m_lstWarehouseEquip);

        playerData.SuitEquipData.InitFavEquipList(packet.m_lstEquipItemFaved);
        playerData.SuitEquipData.InitEquipSuitList(packet.m_lstEquipItemWithIndex);

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateQuickChangeFavEquip);

        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer != null)
        {
            mainPlayer.OnItemChange();
        }
    }
}
