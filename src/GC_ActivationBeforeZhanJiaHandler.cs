/*
 * Handles the server message that activates a season's set: it records the season id and type in
 * the player's set data, tells listeners which season is active, and reruns both set red-point
 * checks.
 */
using Garrevex;
using System;
using UnityEngine;

public class GC_ActivationBeforeZhanJiaHandler
{
	public static void Execute(object msg)
	{
		GC_ActivationBeforeZhanJia magic = msg as GC_ActivationBeforeZhanJia;
		if (magic == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.ZhanJiaData.OnActivation(magic.SeasonId, magic.Type);
		CEventManager.Instance.FireEvent<int>(EEventType.Event_ZhanJiaActive, magic.SeasonId, null);
		CEventManager.Instance.FireEvent(EEventType.Event_CheckZhanJiaRedPoint, null);
		CEventManager.Instance.FireEvent(EEventType.Event_CheckZhanJiaMainIconRedPoint, null);
	}
}
