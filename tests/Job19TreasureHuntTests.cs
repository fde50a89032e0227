using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 19, treasure hunt: the top-right menu's Treasure entry opens the treasure window (250) on its hunt page,
/// which shows the treasure value the server answers (300 of 1000); the one-draw button, no Chest Key in the bag,
/// asks to buy one, whose OK draws: the ring lands on the Spirit Stone x5, the result window (251) opens over the
/// treasure window, the stack is in the treasure warehouse and the value shows 310.
/// </summary>
public class Job19TreasureHuntTests
{
    private const int TreasureUI = 250;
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
        UIManager.CloseUI(TreasureUI);
    }
}
