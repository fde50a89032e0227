/*
 * Replaces the stored brawl data with a fresh BrawlCSData built from the sync message, copying
 * kill scores, stages, scores and exp one to one, so nothing from a previous sync survives. Then
 * fires the stage update event.
 */
using Garrevex;

public class GC_SyncBrawlCSDataHandler
{
	public static void Execute(object msg)
	{
		GC_SyncBrawlCSData gc_SyncBrawlCSData = msg as GC_SyncBrawlCSData;
		if (gc_SyncBrawlCSData == null)
		{
			return;
		}
		BrawlCSData brawlCSData = new BrawlCSData();
		brawlCSData.PlayerKillScore = gc_SyncBrawlCSData.PlayerKillScore;
		brawlCSData.MonsterKillScore = gc_SyncBrawlCSData.MosnterKillScore;
		brawlCSData.CurStage = gc_SyncBrawlCSData.CurStage;
		brawlCSData.TotalStage = gc_SyncBrawlCSData.TotalStage;
		brawlCSData.CurScore = gc_SyncBrawlCSData.CurScore;
		brawlCSData.TotalScore = gc_SyncBrawlCSData.TotalScore;
		brawlCSData.Exp = gc_SyncBrawlCSData.Exp;
		GameManager.gameManager.PlayerDataPool.BrawlCSData = brawlCSData;
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateCopySceneStage, null);
	}
}
