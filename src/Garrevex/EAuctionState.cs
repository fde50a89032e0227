/*
 * Names auction states; only the sold state, with value 2, is defined.
 */
namespace Garrevex
{
    public enum EAuctionState
    {
        Auction_State_Sold = 2,
    }
}
