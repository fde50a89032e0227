/*
 * On a successful reply, closes the experience sub-panel and re-inits auto-equip. Failures show a
 * tip only for Type 0 with Result 135 or 18; everything else is silent.
 */
using System;
using Garrevex;

public class GC_ExpShouHu_RetHandler
{
	public static void Execute(object msg)
	{
		GC_ExpShouHu_Ret gc_ExpShouHu_Ret = msg as GC_ExpShouHu_Ret;
		if (gc_ExpShouHu_Ret == null)
		{
			return;
		}
		if (gc_ExpShouHu_Ret.Result == 0)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_CloseExpSubUI, null);
			CEventManager.Instance.FireEvent(EEventType.Event_InitAutoEquip, null);
			return;
		}
		if (gc_ExpShouHu_Ret.Type == 0)
		{
			if (gc_ExpShouHu_Ret.Result == 135)
			{
				MessageTipManager.ShowTips(7902, new object[0]);
			}
			if (gc_ExpShouHu_Ret.Result == 18)
			{
				MessageTipManager.ShowTips(3116, new object[0]);
			}
		}
	}
}
