/*
 * Syncs copy-scene state from the message into PlayerDataPool and UI events. Optional fields apply
 * only when their Specified flag is set. A time-only sync updates the end time and returns early.
 * Otherwise IsLeaveCs chooses between staying (params replaced, IsInMoneyCopyScene set) and
 * leaving (end time zeroed, params cleared).
 */
using Garrevex;

public class GC_SynCsData_AskHandler
{
	public static void Execute(object msg)
	{
		GC_SynCsData_Ask gc_SynCsData_Ask = msg as GC_SynCsData_Ask;
		if (gc_SynCsData_Ask == null)
		{
			return;
		}
		if (gc_SynCsData_Ask.IsOpenCountDownSpecified && gc_SynCsData_Ask.IsOpenCountDown)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_CsCountDownOpen, null);
		}
		if (gc_SynCsData_Ask.CopySceneStageSpecified)
		{
			GameManager.gameManager.PlayerDataPool.CopySceneStage = gc_SynCsData_Ask.CopySceneStage;
		}
		// Time-only syncs stop here, skipping param updates and the stage lookup below.
		if (gc_SynCsData_Ask.IsOnlySynTimeSpecified && gc_SynCsData_Ask.IsOnlySynTime)
		{
			PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
			playerDataPool.CurCopySceneEndTime = gc_SynCsData_Ask.CsEndTime;
			playerDataPool.IsInMoneyCopyScene = false;
			CEventManager.Instance.FireEvent<bool>(EEventType.Event_CsCountDownControl, !gc_SynCsData_Ask.IsLeaveCs, null);
			return;
		}
		// An unspecified IsLeaveCs is handled like staying, but it returns before the conversion
		// and countdown events.
		if (!gc_SynCsData_Ask.IsLeaveCsSpecified)
		{
			PlayerData playerDataPool2 = GameManager.gameManager.PlayerDataPool;
			playerDataPool2.CopySceneParam.Clear();
			playerDataPool2.CopySceneParam.AddRange(gc_SynCsData_Ask.CopySceneParam);
			playerDataPool2.IsInMoneyCopyScene = true;
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateCopySceneStage, null);
			return;
		}
		if (!gc_SynCsData_Ask.IsLeaveCs)
		{
			PlayerData playerDataPool3 = GameManager.gameManager.PlayerDataPool;
			playerDataPool3.CopySceneParam.Clear();
			playerDataPool3.CopySceneParam.AddRange(gc_SynCsData_Ask.CopySceneParam);
			playerDataPool3.IsInMoneyCopyScene = true;
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateCopySceneStage, null);
		}
		else
		{
			PlayerData playerDataPool4 = GameManager.gameManager.PlayerDataPool;
			playerDataPool4.CurCopySceneEndTime = 0L;
			playerDataPool4.IsInMoneyCopyScene = false;
			playerDataPool4.CopySceneParam.Clear();
		}
		// Stage rows are keyed as CopySceneId * 100 + CopySceneStage, e.g. scene 12 at stage 3
		// looks up 1203. The stage may have just been updated above, and the conversion event
		// fires only if that row exists.
		if (DataInstance<Tab_CopySceneStageDic>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId * 100 + GameManager.gameManager.PlayerDataPool.CopySceneStage) != null)
		{
			CEventManager.Instance.FireEvent<bool>(EEventType.Event_ConversionsCsStage, !gc_SynCsData_Ask.IsLeaveCs, null);
		}
		// Passes true while staying and false on leave.
		CEventManager.Instance.FireEvent<bool>(EEventType.Event_CsCountDownControl, !gc_SynCsData_Ask.IsLeaveCs, null);
	}
}
