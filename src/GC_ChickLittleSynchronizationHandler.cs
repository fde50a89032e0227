/*
 * Handles the Chicken Little waiting-room sync. On a timeout it stops the match sound, cancels the
 * main player's movement and sends CG_OptOnCSEnd with OptRequest 0, returning without a room
 * update. Otherwise it passes the player count, maximum, match success and match time to the
 * waiting-room event.
 */
using Games.Item;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class GC_ChickLittleSynchronizationHandler
{
	public static void Execute(object msg)
	{
		GC_ChickLittleSynchronization gc_ChickLittleSynchronization = msg as GC_ChickLittleSynchronization;
		if (gc_ChickLittleSynchronization == null)
		{
			return;
		}
		if (gc_ChickLittleSynchronization.IsOverTime)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_StopChickenFittleMatchSound, null);
			if (Singleton<ObjManager>.Instance.MainPlayer != null)
			{
				Singleton<ObjManager>.Instance.MainPlayer.CancelAllMoveOpt(false, false);
			}
			CG_OptOnCSEnd cg_OptOnCSEnd = new CG_OptOnCSEnd();
			cg_OptOnCSEnd.OptRequest = 0;
			NetworkSystem.Instance.SendMessage(cg_OptOnCSEnd);
			return;
		}
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateChickenLittleWaitRoomNum, gc_ChickLittleSynchronization.PlayerNum, gc_ChickLittleSynchronization.MaxNum, gc_ChickLittleSynchronization.IsMatchSuccess, gc_ChickLittleSynchronization.MatchTime);
	}
}
