/*
 * Initializes the player's set data from the full data block in the message, then rechecks the set
 * main icon red point.
 */
using Garrevex;
using UnityEngine;

public class GC_ShenWangZhanJingDataHandler
{
	public static void Execute(object msg)
	{
		GC_ShenWangZhanJingData magic = msg as GC_ShenWangZhanJingData;
		if (magic == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.ZhanJiaData.Init(magic.ShenWangZhanJingData);
		CEventManager.Instance.FireEvent(EEventType.Event_CheckZhanJiaMainIconRedPoint, null);
	}
}
