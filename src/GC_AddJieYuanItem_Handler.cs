using Garrevex;

/// <summary>
/// Adds new jie yuan items to the jie yuan bag, shows a tip and a chat line for each, and
/// refreshes the jie yuan bag views and red points.
/// </summary>
public class GC_AddJieYuanItem_Handler
{
    public static void Execute(object msg)
    {
        GC_AddJieYuanItem packet = msg as GC_AddJieYuanItem;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.JieYuanData.AddJieYuanItem(packet.ItemList);
        for (int i = 0; i < packet.ItemList.Count; i++)
        {
            int itemId = packet.ItemList[i].Id;
            MessageTipManager.ShowItemTips(itemId, 1);
            GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_Item, itemId, 1);
        }
        GameManager.gameManager.UpAndRedPointManager.CheckJieYuanRedPoint();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateJieYuanBagList);
    }
}
