/*
 * Applies a GodEnginery level-up reply. On Ret 0 it writes the new level and exp into the per-slot
 * arrays at Index, then refreshes the panel and fires the exp-up event for that slot. The
 * red-point check runs even when Ret signals failure.
 */
using System;
using Garrevex;

public class GC_LevelUpGodEngineryHandler
{
	public static void Execute(object msg)
	{
		GC_LevelUpGodEnginery_Ret gc_LevelUpGodEnginery_Ret = msg as GC_LevelUpGodEnginery_Ret;
		if (gc_LevelUpGodEnginery_Ret == null)
		{
			return;
		}
		if (gc_LevelUpGodEnginery_Ret.Ret == 0)
		{
			GameManager.gameManager.PlayerDataPool.GodEngineryLvl[gc_LevelUpGodEnginery_Ret.Index] = gc_LevelUpGodEnginery_Ret.Lvl;
			GameManager.gameManager.PlayerDataPool.GodEngineryExp[gc_LevelUpGodEnginery_Ret.Index] = gc_LevelUpGodEnginery_Ret.Exp;
			CEventManager.Instance.FireEvent<int, bool>(EEventType.Event_UpdateGodEngineryPanel, gc_LevelUpGodEnginery_Ret.Index, true, null);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ArtifactExpUp, gc_LevelUpGodEnginery_Ret.Index, null);
		}
		GameManager.gameManager.UpAndRedPointManager.CheckShenBingRedPoint();
	}
}
