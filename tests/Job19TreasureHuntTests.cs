using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 19, treasure hunt: the top-right menu's Treasure entry opens the treasure window (250) on its hunt page,
/// which shows the treasure value the server answers (300 of 1000); the one-draw button, no Chest Key in the bag,
/// asks to buy one, whose OK draws: the ring lands on the Spirit Stone x5, the result window (251) opens over the
/// treasure window, the stack is in the treasure warehouse and the value shows 310. The fifty and ten draws ask to buy
/// their missing keys (45, 10); the ten draw's OK draws ten.
/// Its ShenPu, ChaoFan, LingBao, ZhanHun and HuaShen tabs open their pages, each with its ring and its value, and each
/// page's free draw lands on the Spirit Stone: the result window opens and the page shows the new value and its countdown.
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

    private const string Tab = "PopUIRoot/TreasureUI/GameObj1/GameObj1/GameObj0(Clone)#";
    private const string Container = "PopUIRoot/TreasureUI/PanelContainer/";

    private static string Text(string path)
    {
        return Game.Find(path)?.GetComponent<UILabel>().text;
    }

    /// <summary>
    /// The ShenPu tab (3) read the item show-type list 6309 and the HunJiangXunBao table, which data/ lacked; the
    /// ChaoFan, LingBao, ZhanHun and HuaShen tabs (4-7) read Public/Treasure.txt, which did not exist, so each page
    /// threw as it started. The pools' type and draw-count constants (ETreasureType, ETreasureCountType) were guesses:
    /// a pool asked and read its rows as 0-3 where the code's bless counters name 1-4, and the paid one draw read the
    /// cost list at -1. Each page now shows its ring and value, and its free draw comes back with the page's new value.
    /// </summary>
    [Fact]
    public void TheTreasureTabsShowTheirPagesAndTheirFreeDrawsComeBack()
    {
        Job09TreasureWarehouseTests.OpenTheTreasureWindow();

        // ShenPu: one free draw on entering; the draw uses it up and the value rises to 10 of 100.
        string shenPu = Container + "ShenPuTreasurePanel(Clone)/";
        Game.Click(Tab + 3);
        Assert.True(Game.FramesUntil(() => Text(shenPu + "Label4") == "0/100", 100), "the ShenPu page shows no value");
        Assert.Equal("Free Draw (1)", Text(shenPu + "Label1"));
        Assert.EndsWith("Spirit Stone", Text(shenPu + "GameObj0/1/Name"));
        int asks = ServerLog.Count("CG_HunJiangXunBao_Ask");
        Game.Click(shenPu + "One/Bg");
        Assert.True(Game.FramesUntil(() => ServerLog.Count("CG_HunJiangXunBao_Ask") == asks + 1, 100), "the ShenPu draw sent nothing");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(251), 600), "the ShenPu draw's result window did not open");
        Assert.Equal("10/100", Text(shenPu + "Label4"));
        Assert.Equal("Draw Once", Text(shenPu + "Label1"));
        Assert.EndsWith("m", Text(shenPu + "Label3"));
        UIManager.CloseUI(251);

        // The four pools: a free draw on opening; it raises the pool's blessing to 10 of 1000 and starts the countdown.
        string[][] pools = { new[] { "4", "ChaoFanTreasurePanel" }, new[] { "5", "LingBaoTreasure" }, new[] { "6", "ZhanHunTreasure" }, new[] { "7", "HuaShenTreasurePanel" } };
        foreach (string[] pool in pools)
        {
            string page = Container + pool[1] + "(Clone)/";
            Game.Click(Tab + pool[0]);
            Assert.True(Game.FramesUntil(() => Text(page + "Label0") == "0/1000", 100), pool[1] + " shows no blessing");
            Assert.EndsWith("Spirit Stone", Text(page + "GameObj0/1/Label0"));
            Assert.Null(Game.Find(page + "Label1"));
            asks = ServerLog.Count("CG_NewTreasure_Ask");
            Game.Click(page + "Button0");
            Assert.True(Game.FramesUntil(() => ServerLog.Count("CG_NewTreasure_Ask") == asks + 1, 100), pool[1] + "'s draw sent nothing");
            Assert.True(Game.FramesUntil(() => Game.IsOpen(251), 600), pool[1] + "'s draw's result window did not open");
            Assert.Equal("10/1000", Text(page + "Label0"));
            Assert.StartsWith("Free in ", Text(page + "Label1"));
            UIManager.CloseUI(251);
        }

        // Its next one draw is paid: through the password step (type 31) to the buy box for the one missing ticket.
        Game.Click(Tab + 4);
        Game.Click(Container + "ChaoFanTreasurePanel(Clone)/Button0");
        Assert.True(Game.FramesUntil(() => Game.Find(MessageText) != null, 100), "the paid draw asked no buy box");
        Assert.Equal("Not enough draw tickets: buy 1 for 20 Yuan Bao and draw?", Text(MessageText));
        Game.Click("MessageUIRoot/MessageBox/CancelButton");
        UIManager.CloseUI(TreasureUI);
    }
}
