/*
 * Refreshes RMB gift listeners after a purchase. When type is 1, it first stores the message's
 * time-limit bag data in LimitSpecialDiscount's static field.
 */
using Garrevex;

public class GC_BuyRMBGiftSuccessHandler
{
	public static void Execute(object msg)
	{
		GC_BuyRMBGiftSuccess gC_BuyRMBGiftSuccess = msg as GC_BuyRMBGiftSuccess;
		if (gC_BuyRMBGiftSuccess == null)
		{
			return;
		}
		if (gC_BuyRMBGiftSuccess.type == 1)
		{
			LimitSpecialDiscount.timeLimitBagData = gC_BuyRMBGiftSuccess.TimeLimitBagData;
		}
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateRMBGift);
	}
}
