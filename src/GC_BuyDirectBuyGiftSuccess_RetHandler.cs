/// <summary>
/// Acts only when Result is 1: it refreshes the IAP gift UI through an event, then shows client
/// string 3201006 as a tip. Any other result does nothing.
/// </summary>
public class GC_BuyDirectBuyGiftSuccess_RetHandler
{
	public static void Execute(object msg)
	{
		Garrevex.GC_BuyDirectBuyGiftSuccess gc_BuyDirectBuyGiftSuccess = msg as Garrevex.GC_BuyDirectBuyGiftSuccess;
		if (gc_BuyDirectBuyGiftSuccess == null)
		{
			return;
		}
		if (gc_BuyDirectBuyGiftSuccess.Result == 1)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateIapGiftUI, null);
			MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(3201006, new object[0]));
		}
	}
}
