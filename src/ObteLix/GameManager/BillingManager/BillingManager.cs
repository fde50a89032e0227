using System.Collections.Generic;
using Garrevex;
using LitJson;
using ObteLix.GameManager.BillingManager;

/// <summary>
/// The client's side of a purchase: asks the server for orders, hands a created order to the
/// channel's purchase (ChanConnector.Pay) and sends the channel's receipts to the server for
/// verification. It only records what the server answers; nothing is marked paid here. What was
/// bought arrives with the server's own money and item messages.
/// </summary>
public class BillingManager : Singleton<BillingManager>
{
    // Orders the server created and the channel has not settled yet, by order id.
    private Dictionary<long, BillingUnit> m_Orders = new Dictionary<long, BillingUnit>();
    // Receipts sent for verification and not yet answered, by order id; sent again by BatchPaymentVerify.
    private Dictionary<string, CG_PaymentVerify_Ask> m_PendingVerify = new Dictionary<string, CG_PaymentVerify_Ask>();

    private int m_LastBillingResult = -1;
    public int LastBillingResult
    {
        get { return m_LastBillingResult; }
    }

    private int m_LastVerifyResult = -1;
    public int LastVerifyResult
    {
        get { return m_LastVerifyResult; }
    }

    /// <summary>
    /// A new login: orders of the last session are dropped (the channel answers them again if they
    /// went through); receipts still waiting are kept for BatchPaymentVerify.
    /// </summary>
    public void InitBillingOnLogin()
    {
        m_Orders.Clear();
        m_LastBillingResult = -1;
        m_LastVerifyResult = -1;
    }

    /// <summary>The channel asks for an order id: the server makes one (GC_RechargeOrderId_Ret).</summary>
    public void RequestOrderId()
    {
        CG_RechargeOrderId_Ask msg = new CG_RechargeOrderId_Ask();
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>The server created order orderId for productId: the channel's purchase takes it.</summary>
    public void OnCreateOrderRet(long orderId, int productId)
    {
        int channelType = ChanConnector.GetPlatformId();
        string channelParams = ChanConnector.GetChannelId();
        m_Orders[orderId] = new BillingUnit(orderId, channelType, channelParams);

        JsonData payInfo = new JsonData();
        payInfo["orderId"] = orderId.ToString();
        payInfo["productId"] = productId.ToString();
        payInfo["channelId"] = channelParams;
        ChanConnector.Pay(payInfo);
    }

    /// <summary>The server's answer on the channel's callback for orderId: the order is settled either way.</summary>
    public void OnBillingCallbackRet(long orderId, int result)
    {
        m_LastBillingResult = result;
        m_Orders.Remove(orderId);
        if (result != 0)
        {
            LogModule.ErrorLog("billing callback of order " + orderId + " failed: " + result);
        }
    }

    /// <summary>A receipt from the channel: kept until the server answers, and sent for verification.</summary>
    public void RequestPaymentVerify(string productId, string orderId, string receipt, int platformId)
    {
        if (string.IsNullOrEmpty(orderId))
        {
            LogModule.ErrorLog("payment verify without order id, product " + productId);
            return;
        }
        CG_PaymentVerify_Ask msg = new CG_PaymentVerify_Ask();
        msg.ProductId = productId;
        msg.OrderId = orderId;
        msg.ReceiptData = receipt;
        msg.PlatformId = platformId;
        m_PendingVerify[orderId] = msg;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>After a (re)connect: every receipt the server has not answered is sent again.</summary>
    public void BatchPaymentVerify()
    {
        foreach (CG_PaymentVerify_Ask msg in m_PendingVerify.Values)
        {
            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    /// <summary>The server's verdict on the receipt of orderId: it is no longer waiting.</summary>
    public void OnPaymentVerifyRet(int result, string productId, string orderId)
    {
        m_LastVerifyResult = result;
        if (!string.IsNullOrEmpty(orderId))
        {
            m_PendingVerify.Remove(orderId);
        }
        if (result != 0)
        {
            LogModule.ErrorLog("payment verify of order " + orderId + " (product " + productId + ") failed: " + result);
        }
    }

    /// <summary>A point of the channel's statistics, reported through the server.</summary>
    public void OppoPrintPoint(EOppoPrintType type)
    {
        CG_OppoPrintPoint_Ask msg = new CG_OppoPrintPoint_Ask();
        msg.Type = (int)type;
        NetworkSystem.Instance.SendMessage(msg);
    }
}
