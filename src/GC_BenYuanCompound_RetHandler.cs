using Garrevex;

// Token: 0x02000CB1 RID: 3249
public class GC_BenYuanCompound_RetHandler
{
	// Token: 0x060044C2 RID: 17602 RVA: 0x00264824 File Offset: 0x00262C24
	public static void Execute(object msg)
	{
		GC_BenYuanCompound_Ret gc_BenYuanCompound_Ret = msg as GC_BenYuanCompound_Ret;
		if (gc_BenYuanCompound_Ret == null)
		{
			return;
		}
		// Compound fires its own refresh event instead of the equip-and-bag refresh.
		GameManager.gameManager.PlayerDataPool.BenYuanData.RefreshBenYuanItem(gc_BenYuanCompound_Ret.Item);
		GameManager.gameManager.UpAndRedPointManager.CheckBenYuanRedPoint();
		CEventManager.Instance.FireEvent(EEventType.Event_BenYuanCompoundRefresh, null);
	}
}
