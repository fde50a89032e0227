/*
 * Moves an item from the backpack into the Fav suit container selected by
 * SuitEquipData.CurrentFavIndex, according to the server's result. A plain equip adds the item. An
 * equip-and-swap also returns the replaced item to the backpack and, for rings, can keep the
 * replaced ring's list position. Any other result moves no items, but the collection red-point
 * event still fires at the end unless an early return was taken.
 */
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

public class GC_FavEquip_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_FavEquip_Ret packet = msg as GC_FavEquip_Ret;

        if (packet == null)
            return;

        if (Singleton<ObjManager>.Instance.MainPlayer == null)
            return;

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;

        // The item is looked up in the backpack before anything moves, and it is set as the tip
        // item without popping the tip even if the container lookup below fails.
        CItem item = playerData.BackPack.GetItemByGuid(packet.EquipGuid);
        playerData.SetTipItemNoPop(item);

        // OptResult arrives as an int and is cast to the enum to choose the branch.
        Garrevex.OperateResult nRet = (Garrevex.OperateResult)packet.OptResult;
        SuitEquipData suitEquipData = playerData.SuitEquipData;
        CItemContainer container = suitEquipData.GetSuitEquipData(suitEquipData.CurrentFavIndex);
        if (container == null)
            return;
        switch (nRet)
        {
            case OperateResult.OR_EquipItemSuccess:
                {
                    container.AddItem(item);
                    playerData.BackPack.DeleteItem(item.ItemGuid);
                    CEventManager.Instance.FireEvent<long>(EEventType.Event_UpdateCollectionEquip, item.ItemGuid);
                    if (GameManager.gameManager.UpAndRedPointManager != null)
                    {
                        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
                    }
                }
                break;
            case OperateResult.OR_EquipAndUnEquipItemSuccess:
                {
                    Tab_EquipAttr tabEquipAttr = DataInstance<Tab_EquipAttr>.Instance.GetDataById(item.ItemId);
                    // Only rings get position handling. Every other component is appended with
                    // AddItem.
                    if (tabEquipAttr != null && tabEquipAttr.Component == (int)EquipPosition.EQUIP_POSITION_RING)
                    {
                        List<CItem> oldList = container.GetList();
                        CItem unEquipItemOrg = null;
                        int index = -1;
                        // An UnEquipGuid of zero or below means nothing was replaced, so no lookup
                        // is made.
                        if (packet.UnEquipGuid > 0)
                        {
                            unEquipItemOrg = container.GetItemByGuid(packet.UnEquipGuid);
                        }
                        if (unEquipItemOrg != null && container.GetEquipRingIdx(unEquipItemOrg) == (int)EquipRingIdx.RING_IDX1)
                        {
                            // The scan keeps the last match. For example, with three items where
                            // the replaced ring sits at position 1, index ends as 1 and that
                            // position is passed to Insert2List.
                            for (int i = 0; i < oldList.Count; ++i)
                            {
                                if (oldList[i] == unEquipItemOrg)
                                {
                                    index = i;
                                }
                            }
                        }
                        // index stays -1 when there is no replaced item, when it is not in
                        // RING_IDX1, or when it is not found in the list. In those cases the ring
                        // is appended instead.
                        if (index >= 0)
                        {
                            container.Insert2List(index, item);
                        }
                        else
                        {
                            container.AddItem(item);
                        }
                    }
                    else
                    {
                        container.AddItem(item);
                    }

                    // The new item is placed before the replaced one is deleted, so the index
                    // taken from the old list still points at the replaced ring's place when
                    // Insert2List runs.
                    playerData.BackPack.DeleteItem(item.ItemGuid);
                    if (packet.UnEquipGuid > 0)
                    {
                        // The item returned by DeleteItem (count 1) is what goes back into the
                        // backpack.
                        CItem unEquipItem1 = container.DeleteItem(packet.UnEquipGuid, 1);
                        playerData.BackPack.AddItem(unEquipItem1);
                    }
                    // Listeners receive both the new item's guid and UnEquipGuid, which may be
                    // zero or below when nothing was replaced.
                    CEventManager.Instance.FireEvent<long, long>(EEventType.Event_UpdateReplaceCollectionEquip, item.ItemGuid, packet.UnEquipGuid);
                    GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
                }
                break;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateCollectRedPoint);
    }
}
