/*
 * Applies a pray-activity reply to the player's stored pray data, then fires UI events chosen by
 * the reply's Action code. Action 0 refreshes the record view, 1 announces a single drawn item, 2
 * announces a batch of items, and 3 refreshes the shop. For draws, each received item id is also
 * posted to the personal chat channel. A red-point recheck fires at the end for every valid
 * message, including ones with unknown action codes.
 */
using System.Collections.Generic;
using Games.Item;
using Garrevex;

public class GC_ActivityPray_RetHandler
{
	public static void Execute(object msg)
	{
		if (!(msg is GC_ActivityPray_Ret gC_ActivityPray_Ret))
		{
			return;
		}
		// The stored data is updated before any event fires, so listeners that read
		// ActivityPrayData see the new state.
		GameManager.gameManager.PlayerDataPool.ActivityPrayData.UpdateDataByMessage(gC_ActivityPray_Ret);
		if (gC_ActivityPray_Ret.Action == 0)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_ActivityPrayRecordUpdate);
		}
		else if (gC_ActivityPray_Ret.Action == 1)
		{
			// Only the first entry of ItemId and ItemNum is packed into the event, while the loop
			// below posts every id to chat with a count of 1 each.
			CItem vParam = new CItem
			{
				ItemId = gC_ActivityPray_Ret.ItemId[0],
				ItemCount = gC_ActivityPray_Ret.ItemNum[0]
			};
			CEventManager.Instance.FireEvent(EEventType.Event_ActivityPrayDrawOne, vParam);
			for (int i = 0; i < gC_ActivityPray_Ret.ItemId.Count; i++)
			{
				GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_Item, gC_ActivityPray_Ret.ItemId[i], 1);
			}
		}
		else if (gC_ActivityPray_Ret.Action == 2)
		{
			List<CItem> itemList = MyListPool<CItem>.Get();
			itemList.Clear();
			List<int> flagList = MyListPool<int>.Get();
			for (int j = 0; j < gC_ActivityPray_Ret.ItemId.Count; j++)
			{
				CItem cItem = new CItem();
				cItem.ItemId = gC_ActivityPray_Ret.ItemId[j];
				cItem.ItemCount = gC_ActivityPray_Ret.ItemNum[j];
				itemList.Add(cItem);
				flagList.Add(0);
			}
			// When UI 807 is open, the batch goes to its show panel together with a total score;
			// otherwise a plain draw-ten event carries the list.
			if (UIManager.GetUIByUIInfo(807) != null)
			{
				int totalScore = 0;
				int worldLevel = GameManager.gameManager.ServerCfg.ActivityPrayWorldLevel;
				List<Tab_ActivityPray> listData = DataInstance<Tab_ActivityPray>.Instance.ListData;
				for (int k = 0; k < listData.Count; k++)
				{
					Tab_ActivityPray item = listData[k];
					// The first table row that matches the server's activity id, has the world
					// level within [WorldLvMin, WorldLvMax] and has a positive PrayScore sets the
					// total. For example, a PrayScore of 20 and 10 items gives 200. With no
					// matching row the total stays 0.
					if (item.TriggerId == GameManager.gameManager.ServerCfg.ActivityPrayActivityId && item.WorldLvMin <= worldLevel && worldLevel <= item.WorldLvMax && item.PrayScore > 0)
					{
						totalScore = item.PrayScore * itemList.Count;
						break;
					}
				}
				CEventManager.Instance.FireEvent(EEventType.Event_InitActivityPrayShowPanel, itemList, flagList, totalScore, true);
			}
			else
			{
				CEventManager.Instance.FireEvent(EEventType.Event_ActivityPrayDrawTen, itemList);
			}
			for (int l = 0; l < gC_ActivityPray_Ret.ItemId.Count; l++)
			{
				GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_Item, gC_ActivityPray_Ret.ItemId[l], 1);
			}
		}
		else if (gC_ActivityPray_Ret.Action == 3)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_ActivityPrayShopUpdate);
		}
		CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
	}
}
