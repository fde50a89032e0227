/*
 * Passes the message's Nun value to DelPracticeItem in the set data, then rechecks the set main
 * icon red point.
 */
using Garrevex;
using UnityEngine;

public class GC_DelPracticeItemHandler
{
	public static void Execute(object msg)
	{
		GC_DelPracticeItem magic = msg as GC_DelPracticeItem;
		if (magic == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.ZhanJiaData.DelPracticeItem(magic.Nun);
		CEventManager.Instance.FireEvent(EEventType.Event_CheckZhanJiaMainIconRedPoint, null);
	}
}
