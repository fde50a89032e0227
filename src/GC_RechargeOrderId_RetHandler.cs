/*
 * Keeps the order id from the server's reply in PlayerData, and logs it on the way.
 */
using Garrevex;

/// <summary>
/// 请求分配的单一订单号返回
/// </summary>
public class GC_RechargeOrderId_RetHandler
{
    public static void Execute(object msg)
    {
        GC_RechargeOrderId_Ret vMsg = msg as GC_RechargeOrderId_Ret;
        // Without OrderIdSpecified, the stored id stays as it was.
        if (vMsg == null || !vMsg.OrderIdSpecified)
        {
            return;
        }
        LogModule.DebugLog("====RechargeOrderId======" + vMsg.OrderId);
        GameManager.gameManager.PlayerDataPool.RechargeOrderId = vMsg.OrderId;
    }
}
