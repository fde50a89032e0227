/*
 * Applies an XiLian reroll reply. On RetType 0 each new value is written into the shared attribute
 * array, then the equip, effect and red-point updates fire. RetType 2 shows a tip. RetType 3 opens
 * UI 281 and clears EquipXiLianPanel.IsClickKaiQi.
 */
using Garrevex;

public class GC_XiLianAttrHandler
{
	public static void Execute(object msg)
	{
		GC_XiLianAttr_Ret gc_XiLianAttr_Ret = msg as GC_XiLianAttr_Ret;
		if (gc_XiLianAttr_Ret == null)
		{
			return;
		}
		if (gc_XiLianAttr_Ret.RetType == 0)
		{
			for (int i = 0; i < gc_XiLianAttr_Ret.IndexList.Count; i++)
			{
				// IndexList and AttrAndValueList are parallel. The slot is index * 11 + Component,
				// e.g. index 2 of component 4 writes entry 26, the same layout
				// GC_OpenXiLianAttrHandler uses.
				GameManager.Instance.PlayerDataPool.EquipXiLianAttrAndValue[gc_XiLianAttr_Ret.IndexList[i] * 11 + gc_XiLianAttr_Ret.Component] = gc_XiLianAttr_Ret.AttrAndValueList[i];
			}
			// Listeners are notified only after every value has been written.
			CEventManager.Instance.FireEvent<int, int>(EEventType.Event_UpdateXiLianEquip, gc_XiLianAttr_Ret.Component, -1, null);
			CEventManager.Instance.FireEvent(EEventType.Event_PlayXiLianEffect, null);
			CEventManager.Instance.FireEvent(EEventType.Event_CheckXiLianRedPoint, null);
			GameManager.gameManager.UpAndRedPointManager.CheckEquipRedPoint();
			CEventManager.Instance.FireEvent(EEventType.Event_XiLianRedPoint, null);
			return;
		}
		if (gc_XiLianAttr_Ret.RetType == 2)
		{
			MessageTipManager.ShowTips(9110, new object[0]);
			return;
		}
		if (gc_XiLianAttr_Ret.RetType == 3)
		{
			UIManager.ShowUI(281, null, new object[0]);
			EquipXiLianPanel.IsClickKaiQi = false;
		}
	}
}
