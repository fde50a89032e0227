/*
 * Turns an equip-treasure draw reply into UI updates. A non-zero RetType shows one of two tips. A
 * single-item result goes straight to a selection event. A multi-item result is rebuilt into
 * parallel lists of items and star counts that feed the treasure show panel, and the panel is
 * opened first when it isn't loaded. UpdateShowPanel only re-fires the panel event once ShowUI
 * calls back.
 */
using System.Collections.Generic;
using Games.Item;
using Garrevex;

public class GC_EquipTreasureItemHandler
{
	public static void Execute(object msg)
	{
		GC_EquipTreasureItem_Ret vMsg = msg as GC_EquipTreasureItem_Ret;
		if (vMsg == null)
		{
			return;
		}
		int retType = vMsg.RetType;
		// A non-zero RetType is an error; codes other than 1 and 2 are dropped silently.
		if (retType != 0)
		{
			if (retType == 1)
			{
				MessageTipManager.ShowTips(7902, new object[0]);
			}
			else if (retType == 2)
			{
				MessageTipManager.ShowTips(11624, new object[0]);
			}
		}
		else if (vMsg.ItemId.Count == 1)
		{
			// One item skips list building, but EquipItem[0] and ItemCount[0] are still read, so
			// the reply must carry those parallel entries too.
			CEventManager.Instance.FireEvent<int, WELTATROEquipItem, int, int, int>(EEventType.Event_EquipTreasureItemSelect, vMsg.ItemId[0], vMsg.EquipItem[0], vMsg.AddTreasureMoney, vMsg.AddRuneMoney, vMsg.ItemCount[0], null);
		}
		else
		{
			// Both lists come from a pool and are handed to the panel event; they stay
			// index-aligned with one star entry per kept item.
			List<CItem> vItemList = MyListPool<CItem>.Get();
			List<int> vStarNum = MyListPool<int>.Get();
			for (int i = 0; i < vMsg.ItemId.Count; i++)
			{
				CItem cItem = new CItem();
				Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(vMsg.ItemId[i]);
				// Ids missing from the item table are skipped, so both lists can be shorter than
				// ItemId.
				if (dataById != null)
				{
					// Class 4 items are built from the full equip data and record its star count;
					// other items get id and count only, with -1 as the star placeholder.
					if (dataById.ClassID == 4)
					{
						cItem = new CItem(vMsg.EquipItem[i]);
						vStarNum.Add(vMsg.EquipItem[i].StarCount);
					}
					else
					{
						cItem.ItemId = vMsg.ItemId[i];
						cItem.ItemCount = vMsg.ItemCount[i];
						vStarNum.Add(-1);
					}
					vItemList.Add(cItem);
				}
			}
			// If UI 251 already exists the event fires now; otherwise the same event is deferred
			// to the ShowUI callback so it runs after the panel opens. The trailing 6 is the
			// treasure-type argument on both paths.
			if (UIManager.GetUIByUIInfo(251) != null)
			{
				CEventManager.Instance.FireEvent<List<CItem>, List<int>, int, int, int, int>(EEventType.Event_InitTreasureShowPanel, vItemList, vStarNum, vMsg.AddTreasureMoney, vMsg.AddRuneMoney, vMsg.TreasureValue, 6, null);
			}
			else
			{
				UIManager.ShowUI(251, delegate(bool bSuccess, object[] param)
				{
					GC_EquipTreasureItemHandler.UpdateShowPanel(vItemList, vStarNum, vMsg.AddTreasureMoney, vMsg.AddRuneMoney, vMsg.TreasureValue, 6);
				}, new object[0]);
			}
			// The warehouse red point is refreshed only on the multi-item path.
			CEventManager.Instance.FireEvent(EEventType.Event_TreasureWarehouseRedPoint, null);
		}
	}

	private static void UpdateShowPanel(List<CItem> vItemList, List<int> vStarNum, int AddTreasureMoney, int AddRuneMoney, int TreasureValue, int iEItemTreasureType)
	{
		CEventManager.Instance.FireEvent<List<CItem>, List<int>, int, int, int, int>(EEventType.Event_InitTreasureShowPanel, vItemList, vStarNum, AddTreasureMoney, AddRuneMoney, TreasureValue, iEItemTreasureType, null);
	}
}
