/*
 * Turns a treasure draw reply into UI updates, following the same path as the equip-treasure
 * handler. Errors show a tip, and RetType 1 also opens a purchase UI. A single item goes to a
 * selection event. For several items, pooled item and star lists are built in step and sent to
 * panel 251 with treasure type 1 when exactly 10 ids came back and 2 otherwise, opening the panel
 * first if needed. UpdateShowPanel re-fires the same event from ShowUI's callback.
 */
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

public class GC_TreasureItemHandler
{
	public static void Execute(object msg)
	{
		GC_TreasureItem_Ret vMsg = msg as GC_TreasureItem_Ret;
		if (vMsg == null)
		{
			return;
		}
		int retType = vMsg.RetType;
		if (retType != 0)
		{
			if (retType == 1)
			{
				MessageTipManager.ShowTips(7902, new object[0]);
				// After the tip, RetType 1 also calls GoToConPurchaseUI with 1.
				Utils.GoToConPurchaseUI(1);
			}
			else if (retType == 2)
			{
				MessageTipManager.ShowTips(11624, new object[0]);
			}
		}
		else if (vMsg.ItemId.Count == 1)
		{
			// Index 0 of EquipItem and ItemCount is read, so the reply must carry both even for a
			// non-equip item.
			CEventManager.Instance.FireEvent<int, WELTATROEquipItem, int, int, int>(EEventType.Event_TreasureItemSelect, vMsg.ItemId[0], vMsg.EquipItem[0], vMsg.AddTreasureMoney, vMsg.AddRuneMoney, vMsg.ItemCount[0], null);
		}
		else
		{
			List<CItem> vItemList = MyListPool<CItem>.Get();
			List<int> vStarNum = MyListPool<int>.Get();
			for (int i = 0; i < vMsg.ItemId.Count; i++)
			{
				CItem cItem = new CItem();
				Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(vMsg.ItemId[i]);
				// Unknown ids drop out of both lists, which keeps vItemList and vStarNum the same
				// length.
				if (dataById != null)
				{
					// Class 4 entries copy the equip data and its star count; other entries keep
					// only id and count, with -1 as the star value.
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
			if (UIManager.GetUIByUIInfo(251) != null)
			{
				// The type argument depends on the raw ItemId count, not on the kept items: 10 ids
				// give 1 and any other count gives 2, even if some ids were skipped.
				if (vMsg.ItemId.Count == 10)
				{
					CEventManager.Instance.FireEvent<List<CItem>, List<int>, int, int, int, int>(EEventType.Event_InitTreasureShowPanel, vItemList, vStarNum, vMsg.AddTreasureMoney, vMsg.AddRuneMoney, vMsg.TreasureValue, 1, null);
				}
				else
				{
					CEventManager.Instance.FireEvent<List<CItem>, List<int>, int, int, int, int>(EEventType.Event_InitTreasureShowPanel, vItemList, vStarNum, vMsg.AddTreasureMoney, vMsg.AddRuneMoney, vMsg.TreasureValue, 2, null);
				}
			}
			else if (vMsg.ItemId.Count == 10)
			{
				UIManager.ShowUI(251, delegate(bool bSuccess, object[] param)
				{
					GC_TreasureItemHandler.UpdateShowPanel(vItemList, vStarNum, vMsg.AddTreasureMoney, vMsg.AddRuneMoney, vMsg.TreasureValue, 1);
				}, new object[0]);
			}
			else
			{
				// The extra ShowUI parameters repeat the panel values; the callback still sends
				// the full set through UpdateShowPanel.
				UIManager.ShowUI(251, delegate(bool bSuccess, object[] param)
				{
					GC_TreasureItemHandler.UpdateShowPanel(vItemList, vStarNum, vMsg.AddTreasureMoney, vMsg.AddRuneMoney, vMsg.TreasureValue, 2);
				}, new object[]
				{
					vMsg.AddTreasureMoney,
					vMsg.AddRuneMoney,
					vMsg.TreasureValue,
					2
				});
			}
			// Both red points refresh only on the multi-item path.
			CEventManager.Instance.FireEvent(EEventType.Event_TreasureWarehouseRedPoint, null);
			CEventManager.Instance.FireEvent(EEventType.Event_RunesTreasureRedPoint, null);
		}
	}

	private static void UpdateShowPanel(List<CItem> vItemList, List<int> vStarNum, int AddTreasureMoney, int AddRuneMoney, int TreasureValue, int iEItemTreasureType)
	{
		CEventManager.Instance.FireEvent<List<CItem>, List<int>, int, int, int, int>(EEventType.Event_InitTreasureShowPanel, vItemList, vStarNum, AddTreasureMoney, AddRuneMoney, TreasureValue, iEItemTreasureType, null);
	}
}
