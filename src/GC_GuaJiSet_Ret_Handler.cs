/*
 * Passes a GuaJiSet reply's Type and GuajiSetValue unchanged to the update event; nothing is
 * stored locally.
 */
using System;
using Garrevex;

public class GC_GuaJiSet_Ret_Handler
{
	public static void Execute(object msg)
	{
		GC_GuaJiSet_Ret gc_GuaJiSet_Ret = msg as GC_GuaJiSet_Ret;
		if (gc_GuaJiSet_Ret == null)
		{
			return;
		}
		CEventManager.Instance.FireEvent<int, int>(EEventType.Event_UpdateGuaJiSet, gc_GuaJiSet_Ret.Type, gc_GuaJiSet_Ret.GuajiSetValue, null);
	}
}
