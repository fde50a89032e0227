/*
 * Only a reply with a Result of 0 is applied. The stored data is replaced, then Type 1 to 5
 * selects the sync, refresh, confirm, reset or open-cell event. Any other type stores the data
 * without firing an event.
 */
using Garrevex;

public class GC_TianJiBaoGe_Ret_Handler
{
	public static void Execute(object msg)
	{
		GC_TianJiBaoGe_Ret gC_TianJiBaoGe_Ret = msg as GC_TianJiBaoGe_Ret;
		if (gC_TianJiBaoGe_Ret != null && gC_TianJiBaoGe_Ret.Result == 0)
		{
			GameManager.gameManager.PlayerDataPool.TianJiBaoGeData = gC_TianJiBaoGe_Ret.TianJiBaoGeData;
			if (gC_TianJiBaoGe_Ret.Type == 1)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_TianJiBaoHe_Sync);
			}
			else if (gC_TianJiBaoGe_Ret.Type == 2)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_TianJiBaoHe_Refresh);
			}
			else if (gC_TianJiBaoGe_Ret.Type == 3)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_TianJiBaoHe_Confirm);
			}
			else if (gC_TianJiBaoGe_Ret.Type == 4)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_TianJiBaoHe_Reset);
			}
			else if (gC_TianJiBaoGe_Ret.Type == 5)
			{
				// Open-cell is the only event here that takes arguments, passing the opened Param
				// and WinPrize.
				CEventManager.Instance.FireEvent(EEventType.Event_TianJiBaoHe_OpenCell, gC_TianJiBaoGe_Ret.Param, gC_TianJiBaoGe_Ret.WinPrize);
			}
		}
	}
}
