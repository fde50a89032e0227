/*
 * Copies the server's change-job progress into the player data pool, then fires two update events
 * so listeners read the new level and stage.
 */
using Garrevex;

// Token: 0x02000C37 RID: 3127
public class GC_ActiveChangeJobHandler
{
	// Token: 0x060041C3 RID: 16835 RVA: 0x00257F5C File Offset: 0x0025635C
	public static void Execute(object msg)
	{
		GC_ActiveChangeJob gc_ActiveChangeJob = msg as GC_ActiveChangeJob;
		if (gc_ActiveChangeJob == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel = gc_ActiveChangeJob.ProcessingLevel;
		GameManager.gameManager.PlayerDataPool.ProcessingChangeJobStage = gc_ActiveChangeJob.ProcessingStage;
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateChangeJob, null);
		CEventManager.Instance.FireEvent(EEventType.Event_NewChangeJobUpdateState, null);
		// 2147483647 is int.MaxValue; only level 1 paired with that stage triggers the extra
		// ShenTong plan change.
		if (gc_ActiveChangeJob.ProcessingLevel == 1 && gc_ActiveChangeJob.ProcessingStage == 2147483647)
		{
			ShenTongPlanUI.ChangeSTAfterChangeJob();
		}
	}
}
