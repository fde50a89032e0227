/*
 * Fills the player's greeting card list from the message, then refreshes the greeting-card red
 * point and the overall red points.
 */
using Garrevex;
using UnityEngine;

public class GC_ReceiveGreetingCardHander
{
	public static void Execute(object msg)
	{
		GC_ReceiveGreetingCard magic = msg as GC_ReceiveGreetingCard;
		if (magic == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.FillGreetingCardList(magic.GreetingCardList);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateGreetingCardRedPoint, null);
		CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, null);
	}
}
