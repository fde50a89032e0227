/*
 * Handles an EquipXiLian slot-open reply. On RetType 0 the entry at OpenPoint is reset to 0 before
 * the effect and list events fire, so listeners read the cleared value, and the red points are
 * then rechecked. RetType 1 shows a tip; other codes do nothing.
 */
using Garrevex;

public class GC_OpenEquipXiLianHandler
{
	public static void Execute(object msg)
	{
		GC_OpenEquipXiLian_Ret gc_OpenEquipXiLian_Ret = msg as GC_OpenEquipXiLian_Ret;
		if (gc_OpenEquipXiLian_Ret == null)
		{
			return;
		}
		if (gc_OpenEquipXiLian_Ret.RetType == 0)
		{
			GameManager.Instance.PlayerDataPool.EquipXiLianAttrAndValue[gc_OpenEquipXiLian_Ret.OpenPoint] = 0L;
			CEventManager.Instance.FireEvent<int>(EEventType.Event_PlayOpenXiLianEffect, gc_OpenEquipXiLian_Ret.OpenPoint, null);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateXiLianList, gc_OpenEquipXiLian_Ret.OpenPoint, null);
			CEventManager.Instance.FireEvent(EEventType.Event_XiLianRedPoint, null);
			CEventManager.Instance.FireEvent(EEventType.Event_CheckXiLianRedPoint, null);
			GameManager.gameManager.UpAndRedPointManager.CheckEquipRedPoint();
			return;
		}
		if (gc_OpenEquipXiLian_Ret.RetType == 1)
		{
			MessageTipManager.ShowTips(9112, new object[0]);
		}
	}
}
