/*
 * Marks the BenYuan item with the given guid as equipped in the player data. It then rechecks the
 * red point, refreshes the equip and bag views, plays an equip effect for that guid, and closes
 * UIs 368 and 369.
 */
using System;
using Garrevex;

// Token: 0x02000CAD RID: 3245
internal class GC_EquipBenYuan_RetHandler
{
	// Token: 0x060044BA RID: 17594 RVA: 0x002645B8 File Offset: 0x002629B8
	public static void Execute(object msg)
	{
		GC_EquipBenYuan_Ret gc_EquipBenYuan_Ret = msg as GC_EquipBenYuan_Ret;
		if (gc_EquipBenYuan_Ret == null)
		{
			return;
		}
		// Data is updated first, so the red-point check and listeners of the events below read the
		// equipped state.
		GameManager.gameManager.PlayerDataPool.BenYuanData.EquipRefresh(gc_EquipBenYuan_Ret.Guid);
		GameManager.gameManager.UpAndRedPointManager.CheckBenYuanRedPoint();
		CEventManager.Instance.FireEvent(EEventType.Event_BenYuanRefreshEquipAndBag, null);
		CEventManager.Instance.FireEvent<long>(EEventType.Event_BenYuanEquipEffect, gc_EquipBenYuan_Ret.Guid, null);
		UIManager.CloseUI(368, true, false, null, new object[0]);
		UIManager.CloseUI(369, true, false, null, new object[0]);
	}
}
