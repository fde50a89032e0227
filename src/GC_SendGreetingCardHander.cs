/*
 * After a card is sent, refreshes the greeting-card panel, its red point and the overall red
 * points; no data is stored.
 */
using Garrevex;
using UnityEngine;

public class GC_SendGreetingCardHander
{
	public static void Execute(object msg)
	{
		if (!(msg is GC_SendGreetingCard))
		{
			return;
		}
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateGreetingCardPanel, null);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateGreetingCardRedPoint, null);
		CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, null);
	}
}
