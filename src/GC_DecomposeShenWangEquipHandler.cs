/*
 * Handles removed set items. It compares both integrals in the message with the stored values to
 * show gain tips, then stores the deletion and the new totals. It reports either a sale or a
 * decomposition, and finally fires the item and red-point refresh events.
 */
using Garrevex;
using UnityEngine;

public class GC_DecomposeShenWangEquipHandler
{
	public static void Execute(object msg)
	{
		GC_DecomposeShenWangEquip magic = msg as GC_DecomposeShenWangEquip;
		if (magic == null)
		{
			return;
		}
		// Both old totals are captured before DeleteZhanJiaItem overwrites them, because the tips
		// and the sale-or-decompose choice compare against them.
		long currIntegral = GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurrIntegral;
		long practiceIntegral = GameManager.gameManager.PlayerDataPool.ZhanJiaData.PracticeIntegral;
		if (magic.CurrIntegral > currIntegral)
		{
			// Only a gain shows a tip. For example, stored 500 and message 650 shows 150; an
			// unchanged or lower value shows nothing.
			MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_ZhanJiaMakeIntegral), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_ZhanJiaMakeIntegral), 7, magic.CurrIntegral - currIntegral);
		}
		if (magic.PracticeIntegral > practiceIntegral)
		{
			MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_ZhanJiaPracticeIntegral), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_ZhanJiaPracticeIntegral), 7, magic.PracticeIntegral - practiceIntegral);
		}
		GameManager.gameManager.PlayerDataPool.ZhanJiaData.DeleteZhanJiaItem(magic.DecomposeList, magic.CurrIntegral, magic.PracticeIntegral);
		// If both integrals are unchanged, the result counts as a sale. Any change in either one,
		// up or down, counts as a decomposition.
		if (magic.CurrIntegral == currIntegral && magic.PracticeIntegral == practiceIntegral)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_ZhanJiaSellSuccess, null);
		}
		else
		{
			CEventManager.Instance.FireEvent(EEventType.Event_ZhanJiaDecomposeSuccess, null);
		}
		CEventManager.Instance.FireEvent(EEventType.Event_AddorDeleteZhanJiaItem, null);
		CEventManager.Instance.FireEvent(EEventType.Event_CheckZhanJiaMainIconRedPoint, null);
		CEventManager.Instance.FireEvent(EEventType.Event_CheckZhanJiaRedPoint, null);
	}
}
