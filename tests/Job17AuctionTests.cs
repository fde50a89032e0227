using System.Collections.Generic;
using Garrevex;
using Xunit;

/// <summary>
/// Job 17, auction: the search the filter panel sends lists the server's items, a buy from the buy
/// tip round-trips and searches the page again, an item put on sale lands on the player's stall.
/// </summary>
public class Job17AuctionTests
{
    [Fact]
    public void SearchListsTheServersItemsBuySearchesAgainAndSellPutsTheItemOnTheStall()
    {
        Game.EnterScene();
        AuctionManager auction = GameManager.gameManager.AuctionManager;

        // The filter panel's search (NewSiftItem): the cached conditions, page 1.
        auction.SearchItemByItemId(auction.CacheSearchId, 1, auction.CacheSearchChannel, auction.CacheSearchType, auction.CacheSearchMenpai,
            auction.CacheSearchComponent, auction.CacheSearchQuality, auction.CacheSearchJieLvl, auction.CacheAuctionTypeId,
            auction.CacheSearchStarCount, auction.CacheSearchAuctionItemType);
        Assert.True(Game.FramesUntil(() => auction.AuctionData.SearchItems.Count == 1, 300), "the search list did not arrive");
        WELTATROAuctionItem listed = auction.AuctionData.SearchItems[0];
        Assert.Equal(70001, listed.ComItem.ItemGuid);
        Assert.Equal(300, listed.Price);
        Assert.Equal(1, auction.AuctionData.CurrentPage);
        Assert.Equal(1, auction.AuctionData.TotalPage);

        // Buy: the third-level item caches the pick, the buy tip sends the buy; the answer clears
        // the pick and searches the current page again (the list comes back).
        auction.CachaBuyItem = listed;
        auction.AuctionData.SearchItems = new List<WELTATROAuctionItem>();
        AuctionItemOperator.BuyItem(listed.ComItem.ItemGuid, 1, string.Empty);
        Assert.True(Game.FramesUntil(() => auction.CachaBuyItem == null && auction.AuctionData.SearchItems.Count == 1, 300),
            "the buy answer did not clear the pick and search again");

        // Sell: put a bag item on sale; the server answers with the stall.
        AuctionItemOperator.StallOn(80001, 2, 900, string.Empty);
        Assert.True(Game.FramesUntil(() => auction.AuctionData.UserStall.Count == 1, 300), "the stall did not arrive");
        WELTATROAuctionItem onSale = auction.AuctionData.UserStall[0];
        Assert.Equal(80001, onSale.ComItem.ItemGuid);
        Assert.Equal(2, onSale.ComItem.ItemCount);
        Assert.Equal(900, onSale.Price);
        Assert.Equal(1, auction.AuctionData.ReviewCount);
    }

    [Fact]
    public void AFullStallOfEightPutsNothingOnSale()
    {
        Game.EnterScene();
        AuctionManager auction = GameManager.gameManager.AuctionManager;
        List<WELTATROAuctionItem> full = new List<WELTATROAuctionItem>();
        for (int i = 0; i < 8; i++)
        {
            full.Add(new WELTATROAuctionItem());
        }
        auction.OnGetUserStall(full, 0);

        try
        {
            // Had the stall-on gone out, the server's stall answer (one item) would replace the list.
            AuctionItemOperator.StallOn(80002, 1, 100, string.Empty);
            Program.RunFrames(60);
            Assert.Same(full, auction.AuctionData.UserStall);
        }
        finally
        {
            auction.OnGetUserStall(new List<WELTATROAuctionItem>(), 0);
        }
    }

    [Fact]
    public void AShopBuyKeepsTheLimitLeftThatTheServerAnswers()
    {
        Game.EnterScene();
        // The treasure shop's buy (TreasureShopPanel.OnBuyClick): one of shop item 501 for treasure points.
        CG_ShopBuy_Ask ask = new CG_ShopBuy_Ask();
        ask.moneyType = (int)MONEYTYPE.MONEYTYPE_XunBaoMoney;
        ask.shopItemId = 501;
        ask.shopItemNum = 1;
        NetworkSystem.Instance.SendMessage(ask);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.ShopItemLimitNum.ContainsKey(501), 300), "the buy answer did not arrive");
        Assert.Equal(4, GameManager.gameManager.PlayerDataPool.ShopItemLimitNum[501]);
    }
}
