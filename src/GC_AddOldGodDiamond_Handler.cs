/*
 * Handles a message that adds diamonds: stores them in GuShenData, rechecks red points and
 * refreshes the bag, then shows one tip and one chat line for each distinct item id. Messages of
 * any other type are ignored.
 */
using System.Collections.Generic;
using Google.Protobuf;
using Garrevex;

class GC_AddOldGodDiamond_Handler
{
    public static void Execute(object msg)
    {
        GC_AddOldGodDiamond vMsg = msg as GC_AddOldGodDiamond;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.GuShenData.AddDiamondItem(vMsg);
        GameManager.gameManager.UpAndRedPointManager.CheckGuShenRedPoint();
        CEventManager.Instance.FireEvent(EEventType.Event_DiamondBagUpdate);

        //添加物品聊天栏显示
        Dictionary<int, int> dic = new Dictionary<int, int>();
        // Duplicates are tallied first, so ids 5, 5, 7 give one tip for 5 with count 2 and one tip
        // for 7 with count 1.
        for (int i = 0; i < vMsg.ItemList.Count; ++i)
        {
            int itemId = vMsg.ItemList[i].Id;
            if (!dic.ContainsKey(itemId))
            {
                dic.Add(itemId, 1);
            }
            else
            {
                dic[itemId]++;
            }
        }
        foreach (int itemId in dic.Keys)
        {
            int num = dic[itemId];
            MessageTipManager.ShowItemTips(itemId, num);

            GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_Item, itemId, num);
        }
    }
}
