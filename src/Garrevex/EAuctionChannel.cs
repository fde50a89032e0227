/*
 * Auction channels; Channel_OnSell is 0 and so the enum default.
 */
namespace Garrevex
{
    public enum EAuctionChannel
    {
        Channel_OnSell = 0,
    }
}
