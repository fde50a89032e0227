/*
 * Forwards the whole open reply to the award-record event; other message types are ignored.
 */
using Garrevex;

public class GC_OpenQiYuanBaoGe_Ret_Handler
{
	public static void Execute(object msg)
	{
		if (msg is GC_OpenQiYuanBaoGe_Ret vMsg)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_QiYuanBaoGe_AwardRecord, vMsg);
		}
	}
}
