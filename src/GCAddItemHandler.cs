using System.Collections.Generic;
using Games.Item;
using Games.LogicObj;
using Garrevex;

/// <summary>
/// Adds the items and equipment the server put into the bag (an existing guid is refreshed in
/// place), shows a tip and a chat line for what was gained unless the message asks for none, and
/// lets the main player schedule its item-change refresh.
/// </summary>
public class GCAddItemHandler
{
    public static void Execute(object msg)
    {
        GC_Add_ITEM packet = msg as GC_Add_ITEM;
        if (packet == null)
        {
            return;
        }

        CItemContainer backPack = GameManager.gameManager.PlayerDataPool.BackPack;
        bool bTip = !packet.IsNoTip;

        // Gains are summed per item id so that several stacks of one id give one tip.
        Dictionary<int, int> gains = new Dictionary<int, int>();
        List<int> order = new List<int>();
        for (int i = 0; i < packet.m_lstComItem.Count; i++)
        {
            WELTATROComItem comItem = packet.m_lstComItem[i];
            int orginCount;
            backPack.AddItem(comItem, out orginCount);
            // A refreshed stack only counts what it grew by, e.g. 3 held and 5 received gives 2.
            AddGain(gains, order, comItem.ItemId, comItem.ItemCount - orginCount);
        }
        for (int i = 0; i < packet.m_lstEquip.Count; i++)
        {
            WELTATROEquipItem equip = packet.m_lstEquip[i];
            bool isNew = backPack.GetItemByGuid(equip.ItemGuid) == null;
            backPack.AddItem(equip);
            if (isNew)
            {
                AddGain(gains, order, equip.ItemId, 1);
            }
        }

        if (bTip)
        {
            for (int i = 0; i < order.Count; i++)
            {
                int itemId = order[i];
                MessageTipManager.ShowItemTips(itemId, gains[itemId]);
                GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_Item, itemId, gains[itemId]);
            }
            // The bag button plays its fly-in effect once for the batch.
            if (order.Count > 0)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateBagEffectQueue);
            }
        }

        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer != null)
        {
            mainPlayer.OnItemChange();
        }
    }

    private static void AddGain(Dictionary<int, int> gains, List<int> order, int itemId, int count)
    {
        if (count <= 0)
        {
            return;
        }
        if (gains.ContainsKey(itemId))
        {
            gains[itemId] += count;
        }
        else
        {
            gains.Add(itemId, count);
            order.Add(itemId);
        }
    }
}
