using Garrevex;

/// <summary>
/// New divine-beast equipment arrived: adds it to the divine-beast bag, shows a tip and a chat
/// line for each piece, and refreshes the bag views and red points.
/// </summary>
public class GC_AddShenShouItemHandler
{
    public static void Execute(object msg)
    {
        GC_AddShenShouItem packet = msg as GC_AddShenShouItem;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.ShenShouData.AddShenShouItem(packet.List);
        for (int i = 0; i < packet.List.Count; i++)
        {
            int itemId = packet.List[i].Id;
            MessageTipManager.ShowItemTips(itemId, 1);
            GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_Item, itemId, 1);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_AddorDeleteShenShouItem);
        GameManager.gameManager.UpAndRedPointManager.CheckShenShou();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenShouRedPoint);
    }
}
