/*
 * Handles a wish result. On RetType 0 it finds which bottles gained progress, stores the new
 * bottle data, and builds the reward and star lists. It then routes them to the single-wish,
 * ten-wish or show-panel event; codes 1 to 4 show tips. The four lists come from MyListPool and
 * are returned by an action fired with the event.
 */
using Games.GlobeDefine;
using Games.Item;
using Garrevex;
using System;
using System.Collections.Generic;
using UnityEngine;

public class GC_StarWish_RetHandler
{
	public static void Execute(object msg)
	{
		GC_StarWish_Ret magic = msg as GC_StarWish_Ret;
		if (magic == null)
		{
			return;
		}
		switch (magic.RetType)
		{
		case 0:
		{
			// Collects each bottle whose rate rose, together with the size of the rise. This must
			// run before FillStarWishBottleData replaces the stored rates.
			List<int> bottleIds = MyListPool<int>.Get();
			List<int> bottleRates = MyListPool<int>.Get();
			for (int i = 0; i < magic.StarWishBottleData.Count; i++)
			{
				WELTATROStarWishBottleData smdstarWishBottleData = GameManager.gameManager.PlayerDataPool.GetWELTATROStarWishBottleData(magic.StarWishBottleData[i].StarWishBottleId);
				if (smdstarWishBottleData == null)
				{
					bottleIds.Add(magic.StarWishBottleData[i].StarWishBottleId);
					bottleRates.Add(magic.StarWishBottleData[i].StarWishBottleRate);
				}
				else if (smdstarWishBottleData.StarWishBottleRate < magic.StarWishBottleData[i].StarWishBottleRate)
				{
					bottleIds.Add(magic.StarWishBottleData[i].StarWishBottleId);
					bottleRates.Add(magic.StarWishBottleData[i].StarWishBottleRate - smdstarWishBottleData.StarWishBottleRate);
				}
			}
			GameManager.gameManager.PlayerDataPool.FillStarWishBottleData(magic.StarWishBottleData);
			CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottleData, null);
			List<int> vStarNum = MyListPool<int>.Get();
			List<CItem> vItemList = MyListPool<CItem>.Get();
			// The action recycles all four pooled lists. It is not run here; it is handed to
			// whichever event fires below, along with the lists.
			Action action = delegate()
			{
				MyListPool<int>.Recycle(bottleIds);
				MyListPool<int>.Recycle(bottleRates);
				MyListPool<int>.Recycle(vStarNum);
				MyListPool<CItem>.Recycle(vItemList);
			};
			for (int j = 0; j < magic.ItemId.Count; j++)
			{
				CItem citem = new CItem();
				Tab_CommonItem tabItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(magic.ItemId[j]);
				// Ids missing from the table are skipped, so vItemList and vStarNum can be shorter
				// than ItemId.
				if (tabItem != null)
				{
					// Class 4 items are rebuilt from the EquipItem at the same index and carry its
					// star count; other items take their id and count, with -1 for no stars.
					// ItemId, ItemCount and EquipItem are indexed together.
					if (tabItem.ClassID == 4)
					{
						citem = new CItem(magic.EquipItem[j]);
						vStarNum.Add(magic.EquipItem[j].StarCount);
					}
					else
					{
						citem.ItemId = magic.ItemId[j];
						citem.ItemCount = magic.ItemCount[j];
						vStarNum.Add(-1);
					}
					vItemList.Add(citem);
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_Item, magic.ItemId[j], magic.ItemCount[j], null);
				}
			}
			// Exactly one reward counts as a single wish, which also closes UI 562 if it is open.
			// Any other count, including zero, takes the multi-reward path.
			if (magic.ItemId.Count == 1)
			{
				CEventManager.Instance.FireEvent<List<CItem>, List<int>, List<int>, List<int>>(EEventType.Event_SingleStarWishUpdate, vItemList, vStarNum, bottleIds, bottleRates, action);
				if (UIManager.GetUIByUIInfo(562) != null)
				{
					UIManager.CloseUI(562, true, false, null, new object[0]);
				}
			}
			else
			{
				// An open UI 562 gets its show panel refilled; otherwise the ten-wish event fires.
				if (UIManager.GetUIByUIInfo(562) != null)
				{
					CEventManager.Instance.FireEvent<List<CItem>, List<int>, List<int>, List<int>>(EEventType.Event_InitStarWishShowPanel, vItemList, vStarNum, bottleIds, bottleRates, action);
				}
				else
				{
					CEventManager.Instance.FireEvent<List<CItem>, List<int>, List<int>, List<int>>(EEventType.Event_TenStarWishUpdate, vItemList, vStarNum, bottleIds, bottleRates, action);
				}
				break;
			}
			break;
		}
		case 1:
			MessageTipManager.ShowTips(7902, new object[0]);
			break;
		case 2:
			MessageTipManager.ShowTips(11624, new object[0]);
			break;
		case 3:
			MessageTipManager.ShowTips(-1, new object[0]);
			break;
		case 4:
			MessageTipManager.ShowTips(-1, new object[0]);
			break;
		}
	}
}
