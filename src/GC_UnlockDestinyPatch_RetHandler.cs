/*
 * Adds the unlocked natal chart data to TheDestinyManager, then fires the unlock event followed by
 * the destiny red-point, natal chart red-point, combat and upgrade red-point events.
 */
using Garrevex;
using UnityEngine;

public class GC_UnlockDestinyPatch_RetHandler
{
	public static void Execute(object msg)
	{
		GC_UnlockDestinyPatch gc_UnlockDestinyPatch = msg as GC_UnlockDestinyPatch;
		if (gc_UnlockDestinyPatch == null)
		{
			return;
		}
		GameManager.gameManager.TheDestinyManager.AddNatalChatData(gc_UnlockDestinyPatch.DestinyLevelUpData);
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyNatalUnLock, null);
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyUpdateRedPoint, false);
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyNatalChartRedPoint, null);
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyUpdateCombat, null);
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyUpRedPoint, null);
	}
}
