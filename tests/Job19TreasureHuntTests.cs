using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 19, treasure hunt: the top-right menu's Treasure entry opens the treasure window (250) on its hunt page,
/// which shows the treasure value the server answers (300 of 1000); the one-draw button, no Chest Key in the bag,
/// asks to buy one, whose OK draws: the ring lands on the Spirit Stone x5, the result window (251) opens over the
/// treasure window, the stack is in the treasure warehouse and the value shows 310. The fifty and ten draws ask to buy
/// their missing keys (45, 10); the ten draw's OK draws ten.
/// </summary>
public class Job19TreasureHuntTests
{
    private const int TreasureUI = 250;
    private const string MessageText = "MessageUIRoot/MessageBox/Content/Text";
    private const string Page = "PopUIRoot/TreasureUI/PanelContainer/ItemTreasurePanel(Clone)";

    [Fact]
    public void TheHuntPageShowsItsValueAndItsDrawPutsTheWonStackInTheWarehouse()
    {
        Job09TreasureWarehouseTests.OpenTheTreasureWindow();
        Assert.True(Game.FramesUntil(() => Game.Find(Page + "/Label1")?.GetComponent<UILabel>().text == "300/1000", 100), "the hunt page shows no treasure value");

        int draws = ServerLog.Count("CG_TreasureItem_Ask");
        Game.Click(Page + "/One/Bg");
        Assert.True(Game.FramesUntil(() => Game.Find("MessageUIRoot/MessageBox/OKButton") != null, 100), "the draw asked no buy box");
        Game.Click("MessageUIRoot/MessageBox/OKButton");
        Assert.True(Game.FramesUntil(() => ServerLog.Count("CG_TreasureItem_Ask") == draws + 1, 100), "the draw sent nothing");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(251), 600), "the draw's result window did not open");
        Assert.True(Game.IsOpen(TreasureUI));
        Assert.Equal("310/1000", Game.Find(Page + "/Label1").GetComponent<UILabel>().text);
        Assert.Contains(GameManager.gameManager.PlayerDataPool.TreasureWarehouseData.GetItemList(), i => i.ItemGuid == 90002 && i.ItemCount == 5);
        UIManager.CloseUI(251);

        // The fifty and ten draws go through their own password steps (types 12, 13) to their buy boxes; the ten
        // draw's OK draws ten: the result window opens, the value shows 410 and the warehouse stack holds 15.
        Game.Click(Page + "/Fifty/Bg");
        Assert.True(Game.FramesUntil(() => Game.Find(MessageText) != null, 100), "the fifty draw asked no buy box");
        Assert.Equal("Not enough Chest Key: buy 45 for 900 and draw?", Game.Find(MessageText).GetComponent<UILabel>().text);
        Game.Click("MessageUIRoot/MessageBox/CancelButton");
        Game.Click(Page + "/Ten/Bg");
        Assert.True(Game.FramesUntil(() => Game.Find(MessageText) != null, 100), "the ten draw asked no buy box");
        Assert.Equal("Not enough Chest Key: buy 10 for 200 and draw?", Game.Find(MessageText).GetComponent<UILabel>().text);
        Game.Click("MessageUIRoot/MessageBox/OKButton");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(251), 300), "the ten draw's result window did not open");
        Assert.True(Game.FramesUntil(() => Game.Find(Page + "/Label1").GetComponent<UILabel>().text == "410/1000", 100), "the ten draw left the value");
        Assert.Contains(GameManager.gameManager.PlayerDataPool.TreasureWarehouseData.GetItemList(), i => i.ItemGuid == 90002 && i.ItemCount == 15);
        UIManager.CloseUI(251);
        UIManager.CloseUI(TreasureUI);
    }
}
