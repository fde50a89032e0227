using Garrevex;

/// <summary>
/// The server created a payment order (OrderId) for ProductId: the order goes to the billing
/// manager, which hands it to the channel's purchase. Nothing is paid here; the purchase is
/// settled only by the channel and the server's later verification.
/// </summary>
public class GC_CreateOrder_RetHandler
{
    public static void Execute(object msg)
    {
        GC_CreateOrder_Ret vMsg = msg as GC_CreateOrder_Ret;
        if (vMsg == null || !vMsg.OrderIdSpecified)
        {
            return;
        }
        LogModule.DebugLog("====CreateOrder======" + vMsg.OrderId + " " + vMsg.ProductId);
        Singleton<BillingManager>.Instance.OnCreateOrderRet(vMsg.OrderId, vMsg.ProductId);
    }
}
