/*
 * Handles the reply to claiming a bottle reward. It builds the reward into the shared static
 * lists. On RetType 0 it updates the bottle data, logs the item in chat, fires refresh events and
 * opens UI 562, whose callback passes the lists to the show panel; codes 1 to 4 show tips.
 */
using Games.Item;
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

public class GC_StarWishGetBottleReward_RetHandler
{
	public static void Execute(object msg)
	{
		GC_StarWishGetBottleReward_Ret magic = msg as GC_StarWishGetBottleReward_Ret;
		if (magic == null)
		{
			return;
		}
		// The static lists are reused for every message, so they are cleared first. An item id
		// missing from the table leaves both lists empty.
		vStarNum.Clear();
		vItemList.Clear();
		CItem citem = new CItem();
		if (DataInstance<Tab_CommonItem>.Instance.GetDataById(magic.ItemId) != null)
		{
			citem.ItemId = magic.ItemId;
			citem.ItemCount = magic.ItemCount;
			// A value of -1 in the star list marks an item with no star count, and it sits at the
			// same index as its item.
			vStarNum.Add(-1);
			vItemList.Add(citem);
		}
		// Both lists stay null in this handler, so the show panel receives no bottle progress.
		List<int> bottleIds = null;
		List<int> bottleRates = null;
		switch (magic.RetType)
		{
		case 0:
			GameManager.gameManager.PlayerDataPool.UpdateStarWishBottleData(magic.SingleStarWishBottleData);
			GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_Item, magic.ItemId, magic.ItemCount, null);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateCount, magic.ItemId, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottleData, null);
			CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, null);
			UIManager.ShowUI(562, delegate(bool bSyncc, object[] vParams)
			{
				// The callback reads the static lists when it runs, not when the UI is requested.
				CEventManager.Instance.FireEvent<List<CItem>, List<int>, List<int>, List<int>>(EEventType.Event_InitStarWishShowPanel, vItemList, vStarNum, bottleIds, bottleRates, null);
			}, new object[0]);
			break;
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

	/// <summary>
	/// These lists are shared with the UI callback and hold the reward of the latest message.
	/// </summary>
	public static List<CItem> vItemList = new List<CItem>();

	public static List<int> vStarNum = new List<int>();
}
