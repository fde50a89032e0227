using Games.Item;
using Garrevex;
using Xunit;

public class Job09BagTests
{
    [Fact]
    public void TheItemListFillsTheBagAndSellingSendsTheSaleWhoseAnswerTakesTheItemOut()
    {
        Games.LogicObj.Obj_MainPlayer player = Game.EnterScene();
        CItemContainer bag = GameManager.gameManager.PlayerDataPool.BackPack;
        Assert.True(Game.FramesUntil(() => bag.GetItemByGuid(70001) != null, 100), "the item list did not fill the bag");
        CItem item = bag.GetItemByGuid(70001);
        Assert.Equal(102000001, item.ItemId);
        Assert.Equal(5, item.ItemCount);

        player.SellItem(item, 1);
        Assert.True(Game.FramesUntil(() => bag.GetItemByGuid(70001).ItemCount == 4, 100), "the sale did not take one item out");
    }
}
