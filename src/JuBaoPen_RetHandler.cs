/*
 * Stores the JuBaoPen data from each reply, then fires a sync event for Action 0 or a draw-result
 * event for Action 1, passing the whole reply. Any other action only stores the data. A separate
 * handler forwards grand-prize replies to the global list event.
 */
using Garrevex;

public class GC_JuBaoPen_Ret_Handler
{
	public static void Execute(object msg)
	{
		GC_JuBaoPen_Ret gC_JuBaoPen_Ret = msg as GC_JuBaoPen_Ret;
		if (gC_JuBaoPen_Ret != null)
		{
			GameManager.gameManager.PlayerDataPool.JuBaoPenData = gC_JuBaoPen_Ret.Data;
			if (gC_JuBaoPen_Ret.Action == 0)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_JuBaoPen_SyncData, gC_JuBaoPen_Ret);
			}
			else if (gC_JuBaoPen_Ret.Action == 1)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_JuBaoPen_DrawResult, gC_JuBaoPen_Ret);
			}
		}
	}
}
public class GC_JuBaoPenGrandPrize_Ret_Handler
{
	public static void Execute(object msg)
	{
		GC_JuBaoPenGrandPrize_Ret gC_JuBaoPenGrandPrize_Ret = msg as GC_JuBaoPenGrandPrize_Ret;
		if (gC_JuBaoPenGrandPrize_Ret != null)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_JuBaoPen_GlobalList, gC_JuBaoPenGrandPrize_Ret);
		}
	}
}
