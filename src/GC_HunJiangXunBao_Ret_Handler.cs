/*
 * Shows the result of a HunJiangXunBao reply. A single item goes to a dedicated display event
 * along with the added treasure money. Several items are copied into pooled CItem objects and sent
 * to the treasure show panel event with rune money fixed at 0. The three red-point checks run on
 * both paths.
 */
using System.Collections.Generic;
using Games.Item;
using Garrevex;

public class GC_HunJiangXunBao_Ret_Handler
{
	public static void Execute(object msg)
	{
		GC_HunJiangXunBao_Ret gc_HunJiangXunBao_Ret = msg as GC_HunJiangXunBao_Ret;
		if (gc_HunJiangXunBao_Ret == null)
		{
			return;
		}
		if (gc_HunJiangXunBao_Ret.ItemId.Count == 1)
		{
			CEventManager.Instance.FireEvent<int, int>(EEventType.Event_ShowHunJiangXunBaoItem, gc_HunJiangXunBao_Ret.ItemId[0], gc_HunJiangXunBao_Ret.AddTreasureMoney, null);
		}
		else
		{
			List<CItem> list = MyListPool<CItem>.Get();
			for (int i = 0; i < gc_HunJiangXunBao_Ret.ItemId.Count; i++)
			{
				CItem cItem = new CItem();
				cItem.ItemId = gc_HunJiangXunBao_Ret.ItemId[i];
				// ItemCount must be at least as long as ItemId, since both are read by the same
				// index.
				cItem.ItemCount = gc_HunJiangXunBao_Ret.ItemCount[i];
				list.Add(cItem);
			}
			CEventManager.Instance.FireEvent<List<CItem>, int, int, int>(EEventType.Event_ShowTreasureShowPanel, list, gc_HunJiangXunBao_Ret.AddTreasureMoney, 0, gc_HunJiangXunBao_Ret.TreasureValue, null);
		}
		CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, null);
		CEventManager.Instance.FireEvent(EEventType.Event_TreasureWarehouseRedPoint, null);
		CEventManager.Instance.FireEvent(EEventType.Event_RunesTreasureRedPoint, null);
	}
}
