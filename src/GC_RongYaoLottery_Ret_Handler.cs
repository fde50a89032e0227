/*
 * Dispatches a lottery reply by its Type. Type 0 with Result 1 builds the drawn item list and
 * shows it in UI 884. Type 1 only refreshes the bottom item stages, and Type 2 fires the boss and
 * item refresh events. Other types do nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Garrevex;

using UIInfo = Garrevex.UIInfo;
using UnityObject = UnityEngine.Object;

public class GC_RongYaoLottery_Ret_Handler 
{
	public static void Execute(object msg)
	{
		var vRongYao = msg as GC_RongYaoLottery_Ret;
		if (vRongYao == null)
		{
			return;
		}

		if (vRongYao.Type == 0)
		{
			if (vRongYao.Result == 1)
			{
				List<int> vStarNum = new List<int>();
				List<CItem> vItemList = new List<CItem>();
				// ItemId and ItemCount are read at the same index, so ItemCount needs at least as
				// many entries as ItemId.
				for (int i = 0; i < vRongYao.ItemId.Count; i++)
				{
					var vTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(vRongYao.ItemId[i]);
					CItem vItem = new CItem();
					// Ids missing from Tab_CommonItem are left out of the list but still fire the
					// stage update. vStarNum gets -1 for each kept item, so both lists stay the
					// same length.
					if (vTab != null)
					{
						vItem.ItemId = vRongYao.ItemId[i];
						vItem.ItemCount = vRongYao.ItemCount[i];
						vStarNum.Add(-1);
						vItemList.Add(vItem);
					}
					CEventManager.Instance.FireEvent<int>(EEventType.Event_DZGDBottomItemStageUpdate, vRongYao.ItemId[i], null);
				}

				// 界面是否已经打开
				if (UIManager.GetUIByUIInfo(884) == null)
				{
					// When the UI is not yet open, the list is sent from the show callback so it
					// arrives once the panel exists; otherwise it is sent at once.
					UIManager.ShowUI(884, (b, o) =>
					{
						CEventManager.Instance.FireEvent<List<CItem>, List<int>>(EEventType.Event_DZGDrawItemUpdate, vItemList, vStarNum, null);
					});
				}
				else
				{
					CEventManager.Instance.FireEvent<List<CItem>, List<int>>(EEventType.Event_DZGDrawItemUpdate, vItemList, vStarNum, null);
				}
				CEventManager.Instance.FireEvent(EEventType.Event_DZGDrawPointUpdate, null);
			}
		}
		else if (vRongYao.Type == 1)
		{
			for (int i = 0; i < vRongYao.ItemId.Count; i++)
			{
				CEventManager.Instance.FireEvent<int>(EEventType.Event_DZGDBottomItemStageUpdate, vRongYao.ItemId[i], null);
			}
		}
		else if(vRongYao.Type == 2)
        {
			CEventManager.Instance.FireEvent(EEventType.Event_BossGaoBaoUpdate, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateItem, null);
		}
	}
}
