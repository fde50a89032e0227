/*
 * Copies an experience copy-scene sync into PlayerDataPool.ExpCSData and fires the stage update
 * event last, so listeners see every field. Core counters are always overwritten. The three stage
 * strings change only when their Specified flags are set and otherwise keep their earlier values.
 */
using Garrevex;

public class GC_SyncExpCSDataHandler
{
	public static void Execute(object msg)
	{
		GC_SyncExpCSData gc_SyncExpCSData = msg as GC_SyncExpCSData;
		if (gc_SyncExpCSData == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.ExpCSData.Stage = gc_SyncExpCSData.Stage;
		GameManager.gameManager.PlayerDataPool.ExpCSData.MonsterKillNum = gc_SyncExpCSData.MonsterKillNum;
		GameManager.gameManager.PlayerDataPool.ExpCSData.Exp = gc_SyncExpCSData.Exp;
		GameManager.gameManager.PlayerDataPool.ExpCSData.ExpPotion = gc_SyncExpCSData.ExpPotion;
		GameManager.gameManager.PlayerDataPool.ExpCSData.ExpTeam = gc_SyncExpCSData.ExpTeam;
		GameManager.gameManager.PlayerDataPool.ExpCSData.StageTime = gc_SyncExpCSData.StageTime;
		GameManager.gameManager.PlayerDataPool.ExpCSData.ExpLost = gc_SyncExpCSData.ExpLost;
		// MaxExpCS is set to this run's Exp, overwriting any record stored by GC_ExpCSUIHandler.
		GameManager.gameManager.PlayerDataPool.MaxExpCS = gc_SyncExpCSData.Exp;
		GameManager.gameManager.PlayerDataPool.ExpCSData.HuaShenExp = gc_SyncExpCSData.YuanShenExp;
		// Stored divided by 100 with integer division, e.g. 1234 becomes 12, the same scaling the
		// potion reply handler applies.
		GameManager.gameManager.PlayerDataPool.ExpCSData.HuaShenExpPotion = gc_SyncExpCSData.YuanShenExpPotion / 100L;
		if (gc_SyncExpCSData.StageOneStrSpecified)
		{
			GameManager.gameManager.PlayerDataPool.ExpCSData.Stage1Str = gc_SyncExpCSData.StageOneStr;
		}
		if (gc_SyncExpCSData.StagetwoTopSpecified)
		{
			GameManager.gameManager.PlayerDataPool.ExpCSData.Stage2TopStr = gc_SyncExpCSData.StagetwoTop;
		}
		if (gc_SyncExpCSData.StagetwoBottomSpecified)
		{
			GameManager.gameManager.PlayerDataPool.ExpCSData.Stage2ButtomStr = gc_SyncExpCSData.StagetwoBottom;
		}
		if (gc_SyncExpCSData.Start)
		{
			Tab_CopySceneLimit dataById = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(702);
		}
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateCopySceneStage, null);
	}
}
