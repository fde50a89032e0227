using Garrevex;

/// <summary>
/// The server's answer (Result) on the channel callback of order OrderId: passed on to the
/// billing manager, which keeps or drops the order. Nothing is marked paid here; what was bought
/// arrives with the server's own money and item messages.
/// </summary>
public class GC_BillingCallback_RetHandler
{
    public static void Execute(object msg)
    {
        GC_BillingCallback_Ret vMsg = msg as GC_BillingCallback_Ret;
        if (vMsg == null || !vMsg.OrderIdSpecified)
        {
            return;
        }
        LogModule.DebugLog("====BillingCallback======" + vMsg.OrderId + " " + vMsg.Result);
        Singleton<BillingManager>.Instance.OnBillingCallbackRet(vMsg.OrderId, vMsg.Result);
    }
}
