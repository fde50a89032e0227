/*
 * Only fires events: it refreshes the reward display, the greeting-card red point and the overall
 * red points, and changes no player data.
 */
using Garrevex;
using UnityEngine;

public class GC_GetGreetingCardRewardHander
{
	public static void Execute(object msg)
	{
		if (!(msg is GC_GetGreetingCardReward))
		{
			return;
		}
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateGreetingCardGetReward, null);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateGreetingCardRedPoint, null);
		CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, null);
	}
}
