/*
 * Removes a BenYuan item by guid from the player data. It then rechecks the red point, refreshes
 * the equip and bag views, and closes UIs 368 and 369.
 */
using Garrevex;

// Token: 0x02000CAE RID: 3246
internal class GC_DeleteBenYuanItem_Handler
{
	// Token: 0x060044BC RID: 17596 RVA: 0x00264643 File Offset: 0x00262A43
	public static void Execute(object msg)
	{
		GC_DeleteBenYuanItem gc_DeleteBenYuanItem = msg as GC_DeleteBenYuanItem;
		if (gc_DeleteBenYuanItem == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.BenYuanData.DeleteBenYuanItem(gc_DeleteBenYuanItem.ItemGuid);
		GameManager.gameManager.UpAndRedPointManager.CheckBenYuanRedPoint();
		CEventManager.Instance.FireEvent(EEventType.Event_BenYuanRefreshEquipAndBag, null);
		UIManager.CloseUI(368, true, false, null, new object[0]);
		UIManager.CloseUI(369, true, false, null, new object[0]);
	}
}
