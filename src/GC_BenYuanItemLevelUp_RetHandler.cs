/*
 * Applies a BenYuan level-up result. The item is refreshed in the player data before the red-point
 * check and the events fire, so listeners see the new state. UIs 368 and 369 are then closed.
 */
using Garrevex;

// Token: 0x02000CAF RID: 3247
internal class GC_BenYuanItemLevelUp_RetHandler
{
	// Token: 0x060044BE RID: 17598 RVA: 0x002646B8 File Offset: 0x00262AB8
	public static void Execute(object msg)
	{
		GC_BenYuanItemLevelUp_Ret gc_BenYuanItemLevelUp_Ret = msg as GC_BenYuanItemLevelUp_Ret;
		if (gc_BenYuanItemLevelUp_Ret == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.BenYuanData.RefreshBenYuanItem(gc_BenYuanItemLevelUp_Ret.Item);
		GameManager.gameManager.UpAndRedPointManager.CheckBenYuanRedPoint();
		CEventManager.Instance.FireEvent(EEventType.Event_BenYuanRefreshEquipAndBag, null);
		// Passes the refreshed item itself, so listeners receive the exact unit that leveled up.
		CEventManager.Instance.FireEvent<WELTATROBenYuanItemUnit>(EEventType.Event_BenYuanItemLevelUpSuccess, gc_BenYuanItemLevelUp_Ret.Item, null);
		UIManager.CloseUI(368, true, false, null, new object[0]);
		UIManager.CloseUI(369, true, false, null, new object[0]);
	}
}
