using Garrevex;

/// <summary>
/// 集字兑换成功（无字段）: the collect-and-exchange window refreshes every row's counts, since one
/// exchange can use items other rows need.
/// </summary>
public class GC_ExchangeGift_AskHandler
{
    public static void Execute(object msg)
    {
        GC_ExchangeGift_Ask vMsg = msg as GC_ExchangeGift_Ask;
        if (vMsg == null)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_CollectShopEChange);
    }
}
