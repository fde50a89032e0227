/*
 * Applies a GC_TimeLimitActivity_Ret reply according to its RetType. Campaign replies replace the
 * random-shop lists in PlayerDataPool. Festival replies fire a top or bottom refresh event.
 * Small-cap replies start a roll display and log each rolled item to personal chat. Any other
 * specified RetType only updates rank data and returns early. All remaining paths, including a
 * reply without RetType, end by firing five refresh events.
 */
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

public class GC_TimeLimitActivity_RetHandler  {
    public static void Execute(object msg)
    {
        GC_TimeLimitActivity_Ret gcMsg = msg as GC_TimeLimitActivity_Ret;
        if (gcMsg == null)
        {
            return;
        }
        // Without RetType, every branch is skipped and only the five closing events fire.
        if(gcMsg.RetTypeSpecified)
        {
            if (gcMsg.RetType == (int)EActivityType.ACTIVITY_CAMPAIGN)
            {
                // SubType 2 replaces all four shop lists and fires Event_RefreshRandomShop. Any
                // other SubType replaces PurchaseInfo, RandomShopData and CurPur, leaves
                // LimitShopInfo as it was, and fires no shop event.
                if (gcMsg.SubType == 2)
                {
                    PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
                    playerDataPool.PurchaseInfo.Clear();
                    playerDataPool.PurchaseInfo.AddRange(gcMsg.m_PurInfo);
                    playerDataPool.RandomShopData.Clear();
                    playerDataPool.RandomShopData.AddRange(gcMsg.m_ShopInfo);
                    playerDataPool.LimitShopInfo.Clear();
                    playerDataPool.LimitShopInfo.AddRange(gcMsg.m_LimitItem);
                    playerDataPool.CurPur.Clear();
                    playerDataPool.CurPur.AddRange(gcMsg.m_CurLimit);
                    CEventManager.Instance.FireEvent(EEventType.Event_RefreshRandomShop);
                }
                else
                {
                    PlayerData playerDataPool2 = GameManager.gameManager.PlayerDataPool;
                    playerDataPool2.PurchaseInfo.Clear();
                    playerDataPool2.PurchaseInfo.AddRange(gcMsg.m_PurInfo);
                    playerDataPool2.RandomShopData.Clear();
                    playerDataPool2.RandomShopData.AddRange(gcMsg.m_ShopInfo);
                    playerDataPool2.CurPur.Clear();
                    playerDataPool2.CurPur.AddRange(gcMsg.m_CurLimit);
                }
            }
            else if (gcMsg.RetType == (int)EActivityType.ACTIVITY_FESTIVAL_CAMPAIGN)
            {
                // SubType 1 refreshes the top part and any other value refreshes the bottom; both
                // events pass null.
                if (gcMsg.SubType == 1)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_RefreshCarnicalTop, null);
                }
                else
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_RefreshCarnicalBottom, null);
                }
            }
            else if (gcMsg.RetType == (int)EActivityType.ACTIVITY_SMALL_CAP)
            {
                // Ten or more items take the ten-roll path and exactly one item takes the one-roll
                // path. Counts of 0 and 2 to 9 show and log nothing.
                if(gcMsg.m_RollItem.Count >= 10)
                {
                    // If the lucky-roll panel is already open, the items go to it directly instead
                    // of starting a ten-roll. Example: 10 rolled items give 10 CItems carrying
                    // only ItemId, plus 10 open flags of 0.
                    if (UIManager.GetUIByUIInfo(UIConfig.UIInfo_LuckyRollShowPanel) != null)
                    {
                        List<CItem> getItems = MyListPool<CItem>.Get();
                        getItems.Clear();
                        List<int> mOpenFlag = MyListPool<int>.Get();
                        for(int i=0;i<gcMsg.m_RollItem.Count;i++)
                        {
                            CItem item = new CItem();
                            item.ItemId = gcMsg.m_RollItem[i].ItemId;
                            getItems.Add(item);
                            mOpenFlag.Add(0);
                        }
                        CEventManager.Instance.FireEvent<List<CItem>,List<int>, int, int>(EEventType.Event_InitLuckyRollShowPanelNoType, getItems, mOpenFlag, 0, 0);

                    }
                    else
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_StartTenRoll, gcMsg.m_RollItem);
                    }

                    // One personal System_Item message is added per rolled item, each with a count
                    // of 1.
                    for(int i=0;i<gcMsg.m_RollItem.Count;i++)
                        GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_Item, gcMsg.m_RollItem[i].ItemId, 1, null);
                }
                else if(gcMsg.m_RollItem.Count == 1)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_StartOneRoll, gcMsg.m_RollItem);
                    for(int i=0;i<gcMsg.m_RollItem.Count;i++)
                        GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_Item, gcMsg.m_RollItem[i].ItemId, 1, null);
                } 
            }
            else
            {
                // Other RetTypes carry rank data, and returning here skips the five closing
                // events.
                GameManager.gameManager.PlayerDataPool.SetActRankData(gcMsg.m_RankActData);
                return;
            }
        }

        CEventManager.Instance.FireEvent(EEventType.Event_XianYuRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_ActivityAllPeopleUpdate);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateXianYuRecharge);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckTimeLimitActRetPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshNumRandomShop);
    }
}
