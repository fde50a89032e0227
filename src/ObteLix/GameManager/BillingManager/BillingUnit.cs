/*
 * Holds one billing order's ID with a channel type and a parameter string, set through the
 * constructor and writable afterwards.
 */
namespace ObteLix.GameManager.BillingManager
{
    public class BillingUnit
    {
        public long OrderId { get; set; }
        public int ChannelType { get; set; }
        public string ChannelParams { get; set; }

        public BillingUnit(long lOrderId, int nChannelType, string channelParams)
        {
            this.OrderId = lOrderId;
            this.ChannelType = nChannelType;
            this.ChannelParams = channelParams;
        }
    }
}
