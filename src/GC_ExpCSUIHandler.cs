/*
 * Routes an experience copy-scene message by Type. Types 1 and 2 forward Op to two different UI
 * events. Type 0 queues the end-of-scene message and stores CurRecord as MaxExpCS. Other types do
 * nothing.
 */
using System;
using Garrevex;

public class GC_ExpCSUIHandler
{
	public static void Execute(object msg)
	{
		GC_ExpCSUI gc_ExpCSUI = msg as GC_ExpCSUI;
		if (gc_ExpCSUI == null)
		{
			return;
		}
		if (gc_ExpCSUI.Type == 1)
		{
			CEventManager.Instance.FireEvent<bool>(EEventType.Event_ConversionsCsStage, gc_ExpCSUI.Op, null);
		}
		if (gc_ExpCSUI.Type == 2)
		{
			CEventManager.Instance.FireEvent<bool>(EEventType.Event_OpenExpCSOpUI, gc_ExpCSUI.Op, null);
		}
		if (gc_ExpCSUI.Type == 0)
		{
			GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCopySceneEndMsg(gc_ExpCSUI);
			GameManager.gameManager.PlayerDataPool.MaxExpCS = gc_ExpCSUI.CurRecord;
		}
	}
}
