using Garrevex;

/// <summary>
/// 充值验证应答: the server's verdict on a purchase receipt goes to the billing manager, which keeps
/// the receipts waiting for verification (and sends them again in a batch after a reconnect); only
/// the server's answer settles an order.
/// </summary>
public class GC_PaymentVerify_RetHandler
{
    public static void Execute(object msg)
    {
        GC_PaymentVerify_Ret vMsg = msg as GC_PaymentVerify_Ret;
        if (vMsg == null)
        {
            return;
        }
        Singleton<BillingManager>.Instance.OnPaymentVerifyRet(vMsg.Result, vMsg.ProductId, vMsg.OrderId);
    }
}
