/*
 * Applies a BenYuan step-up result in the same order as the level-up handler, refreshing the
 * stored item before the red-point check and events. It leaves any open UIs as they are.
 */
using Garrevex;

// Token: 0x02000CB0 RID: 3248
internal class GC_BenYuanItemStepUp_RetHandler
{
	// Token: 0x060044C0 RID: 17600 RVA: 0x00264770 File Offset: 0x00262B70
	public static void Execute(object msg)
	{
		GC_BenYuanItemStepUp_Ret gc_BenYuanItemStepUp_Ret = msg as GC_BenYuanItemStepUp_Ret;
		if (gc_BenYuanItemStepUp_Ret == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.BenYuanData.RefreshBenYuanItem(gc_BenYuanItemStepUp_Ret.Item);
		GameManager.gameManager.UpAndRedPointManager.CheckBenYuanRedPoint();
		CEventManager.Instance.FireEvent(EEventType.Event_BenYuanRefreshEquipAndBag, null);
		// The success event carries the refreshed item.
		CEventManager.Instance.FireEvent<WELTATROBenYuanItemUnit>(EEventType.Event_BenYuanItemStepUpSuccess, gc_BenYuanItemStepUp_Ret.Item, null);
	}
}
