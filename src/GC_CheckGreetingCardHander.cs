/*
 * Marks the card with the given guid as opened in player data, then refreshes the check-card
 * panel, the greeting-card red point and the overall red points.
 */
using Garrevex;
using System;
using UnityEngine;

public class GC_CheckGreetingCardHander
{
	public static void Execute(object msg)
	{
		GC_CheckGreetingCard magic = msg as GC_CheckGreetingCard;
		if (magic == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.OpenGreetingCard(magic.Guid);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateCheckCardPanelForOpen, null);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateGreetingCardRedPoint, null);
		CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, null);
	}
}
