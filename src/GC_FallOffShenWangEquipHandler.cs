/*
 * Handles unequipping a set item: it removes the guid from the season's equipped set in player
 * data. It then fires the equip event with true, where wearing passes false, and reruns both
 * red-point checks.
 */
using Garrevex;
using System;
using UnityEngine;

public class GC_FallOffShenWangEquipHandler
{
	public static void Execute(object msg)
	{
		GC_FallOffShenWangEquip magic = msg as GC_FallOffShenWangEquip;
		if (magic == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.ZhanJiaData.UnEquipZhanJiaItem(magic.SeasonId, magic.Guid);
		CEventManager.Instance.FireEvent<bool, long>(EEventType.Event_EquipZhanJiaItem, true, magic.Guid, null);
		CEventManager.Instance.FireEvent(EEventType.Event_CheckZhanJiaMainIconRedPoint, null);
		CEventManager.Instance.FireEvent(EEventType.Event_CheckZhanJiaRedPoint, null);
	}
}
