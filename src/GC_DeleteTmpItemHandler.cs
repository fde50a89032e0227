using Games.Item;
using Garrevex;

/// <summary>
/// An item left the temporary bag (taken into the bag or expired): removes it and refreshes the
/// temporary bag view; the free-bag window closes once the temporary bag is empty.
/// </summary>
public class GC_DeleteTmpItemHandler
{
    public static void Execute(object msg)
    {
        GC_DeleteTmpItem packet = msg as GC_DeleteTmpItem;
        if (packet == null)
        {
            return;
        }

        CItemContainer tmpBackPack = GameManager.gameManager.PlayerDataPool.TmpBackPack;
        CItem item = tmpBackPack.GetItemByGuid(packet.ItemGuid);
        if (item == null)
        {
            return;
        }
        tmpBackPack.DeleteItem(item);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTmpBagItem);
        if (tmpBackPack.GetList().Count == 0)
        {
            UIManager.CloseUI(UIInfo.ItemFreeBag);
            CEventManager.Instance.FireEvent(EEventType.Event_FindEventUnit, 1);
        }
    }
}
