/*
 * Auction item kinds 0 to 2, with Normal last at 2.
 */
namespace Garrevex
{
    public enum EAuctionItemType
    {
        BenYuan = 0,
        JieYuan = 1,
        Normal = 2,
    }
}
