/*
 * Handles wearing a set item: it marks the guid as equipped for the season in player data. It then
 * fires the equip event with false, where removal passes true, and reruns both red-point checks.
 */
using Garrevex;
using System;
using UnityEngine;

public class GC_WearShenWangEquipHandler
{
	public static void Execute(object msg)
	{
		GC_WearShenWangEquip magic = msg as GC_WearShenWangEquip;
		if (magic == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.ZhanJiaData.EquipZhanJiaItem(magic.SeasonId, magic.Guid);
		CEventManager.Instance.FireEvent<bool, long>(EEventType.Event_EquipZhanJiaItem, false, magic.Guid, null);
		CEventManager.Instance.FireEvent(EEventType.Event_CheckZhanJiaMainIconRedPoint, null);
		CEventManager.Instance.FireEvent(EEventType.Event_CheckZhanJiaRedPoint, null);
	}
}
