/*
 * Forwards a matching sync message unchanged as the payload of Event_UpdateKuaFuPoint and ignores
 * other types.
 */
using Garrevex;
using UnityEngine;

public class GC_ChickenLittlePlayingSyncHandler
{
	public static void Execute(object msg)
	{
		if (!(msg is GC_ChickenLittlePlayingSync))
		{
			return;
		}
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateKuaFuPoint, msg as GC_ChickenLittlePlayingSync, null);
	}
}
