/*
 * Handles an XiLian attribute-open reply. On RetType 0 it clears the slot at Component + Index *
 * 11 (e.g. Component 2, Index 3 gives 35) and refreshes that component's list. RetType 3 opens UI
 * 281.
 */
using System;
using Garrevex;

public class GC_OpenXiLianAttrHandler
{
	public static void Execute(object msg)
	{
		GC_OpenXiLianAttr_Ret gc_OpenXiLianAttr_Ret = msg as GC_OpenXiLianAttr_Ret;
		if (gc_OpenXiLianAttr_Ret == null)
		{
			return;
		}
		if (gc_OpenXiLianAttr_Ret.RetType == 0)
		{
			GameManager.Instance.PlayerDataPool.EquipXiLianAttrAndValue[gc_OpenXiLianAttr_Ret.Component + gc_OpenXiLianAttr_Ret.Index * 11] = 0L;
			CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateXiLianList, gc_OpenXiLianAttr_Ret.Component, null);
			CEventManager.Instance.FireEvent(EEventType.Event_PlayXiLianOpenRightPanelEffect, null);
			return;
		}
		if (gc_OpenXiLianAttr_Ret.RetType == 3)
		{
			UIManager.ShowUI(281, null, new object[0]);
		}
	}
}
