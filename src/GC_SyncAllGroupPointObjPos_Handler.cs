/*
 * Passes the whole position-sync message to its event; other message types are ignored.
 */
using Garrevex;

public class GC_SyncAllGroupPointObjPos_Handler
{
	public static void Execute(object msg)
	{
		if (msg is GC_SyncAllGroupPointObjPos vMsg)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_SyncAllGroupPointObjPos, vMsg);
		}
	}
}
