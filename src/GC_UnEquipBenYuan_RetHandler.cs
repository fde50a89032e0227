/*
 * Marks the BenYuan item with the given guid as unequipped in the player data. It then rechecks
 * the red point, refreshes the equip and bag views, plays an unequip effect for that guid, and
 * closes UIs 368 and 369.
 */
using System;
using Garrevex;

// Token: 0x02000CB4 RID: 3252
internal class GC_UnEquipBenYuan_RetHandler
{
	// Token: 0x060044D8 RID: 17624 RVA: 0x00265298 File Offset: 0x00263698
	public static void Execute(object msg)
	{
		GC_UnEquipBenYuan_Ret gc_UnEquipBenYuan_Ret = msg as GC_UnEquipBenYuan_Ret;
		if (gc_UnEquipBenYuan_Ret == null)
		{
			return;
		}
		// Data is updated first, so the red-point check and listeners of the events below read the
		// unequipped state.
		GameManager.gameManager.PlayerDataPool.BenYuanData.UnEquipRefresh(gc_UnEquipBenYuan_Ret.Guid);
		GameManager.gameManager.UpAndRedPointManager.CheckBenYuanRedPoint();
		CEventManager.Instance.FireEvent(EEventType.Event_BenYuanRefreshEquipAndBag, null);
		CEventManager.Instance.FireEvent<long>(EEventType.Event_BenYuanUnEquipEffect, gc_UnEquipBenYuan_Ret.Guid, null);
		UIManager.CloseUI(368, true, false, null, new object[0]);
		UIManager.CloseUI(369, true, false, null, new object[0]);
	}
}
