using Games.Item;
using Garrevex;

/// <summary>
/// Items went into the temporary bag (the bag was full): stores them there, shows a tip per item
/// unless the message asks for none, and refreshes the temporary bag view.
/// </summary>
public class GC_AddTmpItemHandler
{
    public static void Execute(object msg)
    {
        GC_AddTmpItem packet = msg as GC_AddTmpItem;
        if (packet == null)
        {
            return;
        }

        CItemContainer tmpBackPack = GameManager.gameManager.PlayerDataPool.TmpBackPack;
        tmpBackPack.AddTmpComItem(packet.ComTmpBagItemList);
        tmpBackPack.AddTmpEquipItem(packet.EquipTmpBagItemList);

        if (!packet.IsNoTip)
        {
            for (int i = 0; i < packet.ComTmpBagItemList.Count; i++)
            {
                MessageTipManager.ShowItemTips(packet.ComTmpBagItemList[i].ItemId, packet.ComTmpBagItemList[i].ItemCount);
            }
            for (int i = 0; i < packet.EquipTmpBagItemList.Count; i++)
            {
                MessageTipManager.ShowItemTips(packet.EquipTmpBagItemList[i].ItemId, 1);
            }
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTmpBagItem);
    }
}
