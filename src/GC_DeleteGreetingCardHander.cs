/*
 * Removes the card with the given guid from player data, then refreshes the check-card panel for
 * deletion, the greeting-card red point and the overall red points.
 */
using Garrevex;
using System;
using UnityEngine;

public class GC_DeleteGreetingCardHander
{
	public static void Execute(object msg)
	{
		GC_DeleteGreetingCard magic = msg as GC_DeleteGreetingCard;
		if (magic == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.DeleteGreetingCard(magic.Guid);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateCheckCardPanelForDelete, null);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateGreetingCardRedPoint, null);
		CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, null);
	}
}
