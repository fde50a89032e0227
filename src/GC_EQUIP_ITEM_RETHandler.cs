using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Garrevex;

/// <summary>
/// Answers an equip request: the item moves from the bag to the worn equipment and, when it
/// replaced a piece, that piece moves back to the bag. A ring that replaces the ring in the first
/// ring slot takes that slot's place in the list. The equipment views, the main player's looks
/// and the red points refresh.
/// </summary>
public class GC_EQUIP_ITEM_RETHandler
{
    public static void Execute(object msg)
    {
        GC_EQUIP_ITEM_RET packet = msg as GC_EQUIP_ITEM_RET;
        if (packet == null)
        {
            return;
        }

        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer == null)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        CItem item = playerData.BackPack.GetItemByGuid(packet.EquipGuid);
        if (item == null)
        {
            return;
        }
        CItemContainer equipPack = playerData.EquipPack;
        // The equipment views refresh the piece whose tip is open, so the tip item follows it.
        playerData.SetTipItemNoPop(item);

        switch ((OperateResult)packet.OptResult)
        {
            case OperateResult.OR_EquipItemSuccess:
                equipPack.AddItem(item);
                playerData.BackPack.DeleteItem(item.ItemGuid);
                CEventManager.Instance.FireEvent<long>(EEventType.Event_UpdateEquipedEquip, item.ItemGuid);
                break;
            case OperateResult.OR_EquipAndUnEquipItemSuccess:
                {
                    Tab_EquipAttr tabEquipAttr = DataInstance<Tab_EquipAttr>.Instance.GetDataById(item.ItemId);
                    int index = -1;
                    if (tabEquipAttr != null && tabEquipAttr.Component == (int)EquipPosition.EQUIP_POSITION_RING && packet.UnEquipGuid > 0)
                    {
                        CItem oldRing = equipPack.GetItemByGuid(packet.UnEquipGuid);
                        if (oldRing != null && equipPack.GetEquipRingIdx(oldRing) == (int)EquipRingIdx.RING_IDX1)
                        {
                            List<CItem> oldList = equipPack.GetList();
                            index = oldList.IndexOf(oldRing);
                        }
                    }
                    if (index >= 0)
                    {
                        equipPack.Insert2List(index, item);
                    }
                    else
                    {
                        equipPack.AddItem(item);
                    }
                    playerData.BackPack.DeleteItem(item.ItemGuid);
                    if (packet.UnEquipGuid > 0)
                    {
                        CItem unEquipItem = equipPack.DeleteItem(packet.UnEquipGuid, 1);
                        playerData.BackPack.AddItem(unEquipItem);
                    }
                    CEventManager.Instance.FireEvent<long, long>(EEventType.Event_UpdateEquipedAndUnEquiped, item.ItemGuid, packet.UnEquipGuid);
                }
                break;
            default:
                return;
        }

        mainPlayer.OnItemChange();
        if (GameManager.gameManager.UpAndRedPointManager != null)
        {
            GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
        }
    }
}
