/*
 * Synchronizes both set integrals in player data with the server's values, then rechecks the set
 * main icon red point.
 */
using Garrevex;
using UnityEngine;

public class GC_ZhanJiaSysIntegralHandler
{
	public static void Execute(object msg)
	{
		GC_ZhanJiaSysIntegral magic = msg as GC_ZhanJiaSysIntegral;
		if (magic == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.ZhanJiaData.SynchronizeIntegral(magic.CurrIntegral, magic.PracticeIntegral);
		CEventManager.Instance.FireEvent(EEventType.Event_CheckZhanJiaMainIconRedPoint, null);
	}
}
