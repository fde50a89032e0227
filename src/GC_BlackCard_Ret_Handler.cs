/*
 * Replaces the stored black-card data with the reply's data and fires events based on the Action
 * code. A VipCard change is detected against the previous data before it is overwritten, and it is
 * signalled with its own event. Action 0 syncs the view and the activity-menu red points, 1 fires
 * nothing further, and 2 to 4 pass Param to reward events. Action 5 uses Param to choose between
 * total free rewards (0) and total paid rewards (any other value).
 */
using Garrevex;

public class GC_BlackCard_Ret_Handler
{
	public static void Execute(object msg)
	{
		GC_BlackCard_Ret gC_BlackCard_Ret = msg as GC_BlackCard_Ret;
		if (gC_BlackCard_Ret == null)
		{
			return;
		}
		// This comparison needs the old data, so it must run before the assignment below; when no
		// data is stored yet, no change event fires.
		bool vipCardChanged = false;
		if (GameManager.gameManager.PlayerDataPool.BlackCardData != null && GameManager.gameManager.PlayerDataPool.BlackCardData.VipCard != gC_BlackCard_Ret.Data.VipCard)
		{
			vipCardChanged = true;
		}
		GameManager.gameManager.PlayerDataPool.BlackCardData = gC_BlackCard_Ret.Data;
		if (vipCardChanged)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_BlackCard_VipCardUpdate);
		}
		if (gC_BlackCard_Ret.Action == 0)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_BlackCard_Sync);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityMenuRedPoint);
		}
		else if (gC_BlackCard_Ret.Action == 1)
		{
		}
		else
		{
			if (gC_BlackCard_Ret.Action == 2)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_BlackCard_GetTaskRewards, gC_BlackCard_Ret.Param);
				return;
			}
			if (gC_BlackCard_Ret.Action == 3)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_BlackCard_GetFreeRewards, gC_BlackCard_Ret.Param);
				return;
			}
			if (gC_BlackCard_Ret.Action == 4)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_BlackCard_GetPaidRewards, gC_BlackCard_Ret.Param);
				return;
			}
			if (gC_BlackCard_Ret.Action == 5)
			{
				if (gC_BlackCard_Ret.Param == 0)
				{
					CEventManager.Instance.FireEvent(EEventType.Event_BlackCard_GetTotalFreeRewards);
				}
				else
				{
					CEventManager.Instance.FireEvent(EEventType.Event_BlackCard_GetTotalPaidRewards);
				}
			}
		}
	}
}
