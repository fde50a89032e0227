/*
 * Fires the TianDaoShengYuan level event for a matching message; its fields are not read.
 */
using Garrevex;

public class GC_TianDaoShengYuanInit_Handler
{
	public static void Execute(object msg)
	{
		if (!(msg is GC_TianDaoShengYuanInit))
		{
			return;
		}
		CEventManager.Instance.FireEvent(EEventType.Event_TianDaoShengYuanLvl, null);
	}
}
