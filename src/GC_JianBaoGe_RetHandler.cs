/*
 * On a Result of 1, builds the list of revealed items and a parallel star list in pooled lists. It
 * delivers both lists to UI 822, opening that UI first if it is not already shown. The event also
 * carries a callback that returns both lists to their pools.
 */
using System;
using System.Collections.Generic;
using Games.Item;
using Garrevex;

public class GC_JianBaoGe_RetHandler
{
	public static void Execute(object msg)
	{
		if (msg is GC_JianBaoGe_Ret vMsg && vMsg.Result == 1)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_JianBaoGe);
			List<int> vStarNum = MyListPool<int>.Get();
			List<CItem> vItemList = MyListPool<CItem>.Get();
			Action onCallBack = delegate
			{
				MyListPool<int>.Recycle(vStarNum);
				MyListPool<CItem>.Recycle(vItemList);
			};
			for (int i = 0; i < vMsg.ItemId.Count; i++)
			{
				CItem cItem = new CItem();
				// Ids with no Tab_CommonItem row are skipped. Items of ClassID 4 are added as a
				// default CItem with no star entry, so vStarNum can be shorter than vItemList.
				Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(vMsg.ItemId[i]);
				if (dataById != null)
				{
					if (dataById.ClassID != 4)
					{
						cItem.ItemId = vMsg.ItemId[i];
						cItem.ItemCount = vMsg.ItemCount[i];
						vStarNum.Add(-1);
					}
					vItemList.Add(cItem);
				}
			}
			if (UIManager.GetUIByUIInfo(822) != null)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_JianBaoGeResult, vItemList, vStarNum, onCallBack);
			}
			else
			{
				UIManager.ShowUI(822, (UILoadTask.OnOpenUIDelegate)delegate
				{
					CEventManager.Instance.FireEvent(EEventType.Event_JianBaoGeResult, vItemList, vStarNum, onCallBack);
				});
			}
		}
	}
}
