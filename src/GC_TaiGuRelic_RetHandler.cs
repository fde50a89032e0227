/*
 * Keeps the TaiGu relic shop state in PlayerDataPool. A refresh reply replaces the item list,
 * tracks new items, sets the end time to the latest validity time and turns the red point on. A
 * buy reply with Status 0 swaps in the updated entry for its TabId.
 */
using Games.Item;
using Garrevex;
using System;

public class GC_RefTaiGuRelicData_RetHandler
{
	public static void Execute(object msg)
	{
		GC_RefTaiGuRelicData gC_RefTaiGuRelicData = msg as GC_RefTaiGuRelicData;
		if (gC_RefTaiGuRelicData == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.TaiGuRelicData = gC_RefTaiGuRelicData.RelicShopDataList;
		bool flag = false;
		// The panel rebuild is decided only on a change of refresh state from 0 to 1, so the check
		// runs before the new state overwrites the old one. A repeated 1 does not rebuild.
		if (GameManager.gameManager.PlayerDataPool.TaiGuRelicRefreshState == 0 && gC_RefTaiGuRelicData.RefStatus == 1)
		{
			flag = true;
		}
		GameManager.gameManager.PlayerDataPool.TaiGuRelicRefreshState = gC_RefTaiGuRelicData.RefStatus;
		if (GameManager.gameManager.PlayerDataPool.TaiGuRelicNewList != null)
		{
			DateTime serverTime = ServerTimeHelper.GetCurDateTime();
			for (int i = 0; i < gC_RefTaiGuRelicData.RelicShopDataList.Count; i++)
			{
				// Multiplying ItemValidTime by 10000 turns milliseconds into DateTime ticks. Items
				// still valid at server time, with purchases left under LimitBuyNum and not yet
				// listed, join the new list. Example: LimitBuyNum 3 with BuyCount 3 leaves 0, so
				// the item is not added.
				if (new DateTime(gC_RefTaiGuRelicData.RelicShopDataList[i].ItemValidTime * 10000L) >= serverTime)
				{
					Tab_TaiGuRelicShopItem dataById = DataInstance<Tab_TaiGuRelicShopItem>.Instance.GetDataById(gC_RefTaiGuRelicData.RelicShopDataList[i].TabId);
					if (dataById != null && dataById.LimitBuyNum - gC_RefTaiGuRelicData.RelicShopDataList[i].BuyCount > 0 && !GameManager.gameManager.PlayerDataPool.TaiGuRelicNewList.Contains(gC_RefTaiGuRelicData.RelicShopDataList[i].TabId))
					{
						GameManager.gameManager.PlayerDataPool.TaiGuRelicNewList.Add(gC_RefTaiGuRelicData.RelicShopDataList[i].TabId);
					}
				}
			}
		}
		// Keeps the largest ItemValidTime, starting from 0, so an empty list gives an end time of
		// 0.
		long num = 0L;
		for (int j = 0; j < GameManager.gameManager.PlayerDataPool.TaiGuRelicData.Count; j++)
		{
			if (GameManager.gameManager.PlayerDataPool.TaiGuRelicData[j].ItemValidTime >= num)
			{
				num = GameManager.gameManager.PlayerDataPool.TaiGuRelicData[j].ItemValidTime;
			}
		}
		GameManager.gameManager.PlayerDataPool.TaiGuRelicEndTime = num;
		GameManager.gameManager.PlayerDataPool.IsShowTaiGuYiBaoRedPoint = true;
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityMenu, null);
		if (flag)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_RefreshTaiGuRelicPanel, null);
		}
	}
}

public class GC_BuyTaiGuRelic_RetHandler
{
	public static void Execute(object msg)
	{
		GC_BuyTaiGuRelic gC_BuyTaiGuRelic = msg as GC_BuyTaiGuRelic;
		if (gC_BuyTaiGuRelic == null)
		{
			return;
		}
		if (gC_BuyTaiGuRelic.Status == 0)
		{
			// Every entry with a matching TabId is replaced. When none matches, the list stays as
			// it is but the item event still fires.
			for (int i = 0; i < GameManager.gameManager.PlayerDataPool.TaiGuRelicData.Count; i++)
			{
				if (GameManager.gameManager.PlayerDataPool.TaiGuRelicData[i].TabId == gC_BuyTaiGuRelic.ShopData.TabId)
				{
					GameManager.gameManager.PlayerDataPool.TaiGuRelicData[i] = gC_BuyTaiGuRelic.ShopData;
				}
			}
			CEventManager.Instance.FireEvent<RelicShopData>(EEventType.Event_UpdateTargetTaiGuYiBaoItem, gC_BuyTaiGuRelic.ShopData, null);
		}
	}
}
