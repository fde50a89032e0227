using System.Collections.Generic;
using Garrevex;

/// <summary>
/// New old-god (gu shen) equipment arrived: stores it in the gu shen bag (marked new), refreshes
/// the gu shen red points and shows one tip and chat line per item id with its count.
/// </summary>
public class GC_AddOldGodItem_Handler
{
    public static void Execute(object msg)
    {
        GC_AddOldGodItem packet = msg as GC_AddOldGodItem;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.GuShenData.AddGuShenItem(packet);
        GameManager.gameManager.UpAndRedPointManager.CheckGuShenRedPoint();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuShenTabRedPoint);

        Dictionary<int, int> counts = new Dictionary<int, int>();
        List<int> order = new List<int>();
        for (int i = 0; i < packet.ItemList.Count; i++)
        {
            int itemId = packet.ItemList[i].Id;
            if (counts.ContainsKey(itemId))
            {
                counts[itemId]++;
            }
            else
            {
                counts.Add(itemId, 1);
                order.Add(itemId);
            }
        }
        for (int i = 0; i < order.Count; i++)
        {
            MessageTipManager.ShowItemTips(order[i], counts[order[i]]);
            GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_Item, order[i], counts[order[i]]);
        }
    }
}
