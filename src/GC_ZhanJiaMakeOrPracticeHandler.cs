/*
 * Applies a make or practice result to the set data and fires the main training refresh. A
 * detailed update follows, carrying the level-up flag, type, level data and component, and then
 * both set red-point checks rerun.
 */
using Garrevex;
using System;
using UnityEngine;

public class GC_ZhanJiaMakeOrPracticeHandler
{
	public static void Execute(object msg)
	{
		GC_ZhanJiaMakeOrPractice magic = msg as GC_ZhanJiaMakeOrPractice;
		if (magic == null)
		{
			return;
		}
		// The current integral is narrowed to int for this call.
		GameManager.gameManager.PlayerDataPool.ZhanJiaData.ZhanJiaMakeOrPractice(magic.Type, (int)magic.CurrIntegral, magic.LevelData);
		CEventManager.Instance.FireEvent(EEventType.Event_ZhanJiaTrainUpdateMain, null);
		CEventManager.Instance.FireEvent<bool, int, WELTATROLevelData, int>(EEventType.Event_ZhanJiaTrainUpdate, magic.IsLevelUp, magic.Type, magic.LevelData, magic.Component, null);
		CEventManager.Instance.FireEvent(EEventType.Event_CheckZhanJiaRedPoint, null);
		CEventManager.Instance.FireEvent(EEventType.Event_CheckZhanJiaMainIconRedPoint, null);
	}
}
