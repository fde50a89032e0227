/*
 * Handles newly granted set items. Each entry gets a tip and a chat line, then all entries are
 * stored in the player's set data. Entries whose component is 1 to 7 are offered to auto-equip,
 * and refresh events fire last.
 */
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class GC_AddShenWanItemHandler
{
	public static void Execute(object msg)
	{
		GC_AddShenWanItem magic = msg as GC_AddShenWanItem;
		if (magic == null)
		{
			return;
		}
		// This is read before AddZhanJiaItem runs, so it holds the count from before this grant.
		int practiceItemCount = GameManager.gameManager.PlayerDataPool.ZhanJiaData.GetPracticeItemCount();
		for (int i = 0; i < magic.ShenWangEquipList.Count; i++)
		{
			int tabId = magic.ShenWangEquipList[i].TabId;
			// Entries other than component 100 always report an amount of 1, whatever their Num
			// is.
			if (magic.ShenWangEquipList[i].Component != 100)
			{
				MessageTipManager.ShowItemTips(tabId, 1);
				GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_Item, tabId, 1, null);
			}
			else
			{
				// Component 100 reports Num minus the count held before the grant. For example,
				// Num 12 with 9 already held shows 3.
				MessageTipManager.ShowItemTips(tabId, magic.ShenWangEquipList[i].Num - practiceItemCount);
				GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_Item, tabId, magic.ShenWangEquipList[i].Num - practiceItemCount, null);
			}
		}
		GameManager.gameManager.PlayerDataPool.ZhanJiaData.AddZhanJiaItem(magic.ShenWangEquipList);
		Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;
		for (int j = 0; j < magic.ShenWangEquipList.Count; j++)
		{
			// An entry is handed to auto-equip only when its component is 1 through 7 and a main
			// player exists.
			if (magic.ShenWangEquipList[j].Component >= 1 && magic.ShenWangEquipList[j].Component <= 7 && mainPlayer != null)
			{
				mainPlayer.AutoEquip.AddZhanJia(magic.ShenWangEquipList[j]);
			}
		}
		CEventManager.Instance.FireEvent(EEventType.Event_AddorDeleteZhanJiaItem, null);
		CEventManager.Instance.FireEvent(EEventType.Event_CheckZhanJiaMainIconRedPoint, null);
		CEventManager.Instance.FireEvent(EEventType.Event_CheckZhanJiaRedPoint, null);
	}
}
