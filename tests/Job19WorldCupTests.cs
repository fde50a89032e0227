using System.Collections.Generic;
using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 19, the world cup activity window (UI 362), opened by the activity window's World Cup row: its shop
/// tab asks the server for the shop and the points shop page lists the goods of its shop type; a
/// row's buy button opens the exchange tip (UI 365) with the row's item, a count of one and its price, red
/// while the player's world cup points fall short of it, whose add and sub buttons change the count and its close button
/// closes it, and whose buy button buys it; its two shop tabs switch the goods listed. Its rank tab lists the server's ranking.
/// </summary>
public class Job19WorldCupTests
{
    /// <summary>Opens the world cup window by the activity window's World Cup row (activity 362), as the activity menu's activity button opens that window.</summary>
    private static void OpenByActivityWindow()
    {
        ActivityItem item = Game.ActivityRow(362);
        Game.Click(item.GetAttrList().m_lstUIButton[0].gameObject);
    }

    private const string FirstRankName = "PopUIRoot/WorldCupMainUI/GameObj2/GameObj4/GameObj3/Label1";

    [Fact]
    public void TheShopTabListsTheServersGoods()
    {
        Game.EnterScene();
        OpenByActivityWindow();
        Assert.True(Game.FramesUntil(() => Game.IsOpen(362), 100), "the world cup window did not open");
        AttributeList window = UIManager.GetUIByUIInfo(362).GetComponent<AttributeList>();

        Game.Click(window.m_lstUIButton[1].gameObject);
        GameObject shopPage = window.m_lstGameObj[1];
        AttributeList page = shopPage.GetComponent<AttributeList>();
        Transform grid = page.m_lstGameObj[0].transform;
        Assert.True(Game.FramesUntil(() => grid.childCount == 1, 300), "the shop page listed no goods");
        Assert.True(shopPage.activeSelf);
        Assert.False(window.m_lstGameObj[0].activeSelf);
        Assert.Equal("30", grid.GetChild(0).GetComponent<AttributeList>().m_lstLabel[1].text);

        Game.Click(grid.GetChild(0).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(365), 100), "the exchange tip did not open");
        List<GameObject> tip = UIManager.GetUIByUIInfo(365).GetComponent<AttributeList>().m_lstGameObj;
        Assert.Equal("Spirit Stone", tip[2].GetComponent<UILabel>().text);
        Assert.Equal("1", tip[7].GetComponent<UILabel>().text);
        Assert.Equal("30", tip[8].GetComponent<UILabel>().text);
        // The price reads red: the player's world cup points (0) fall short of it, though the 30 yuan bao would not.
        Assert.Equal(30, GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao());
        Assert.Equal(Utils.GetColorByString("ff0a0a"), tip[8].GetComponent<UILabel>().color);

        // Its add raises the count and the price, up to the row's limit (5 left); its sub lowers them, down to one.
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        Game.Click(ExchangeTip + "/AddBtn");
        Assert.Equal("2", tip[7].GetComponent<UILabel>().text);
        Assert.Equal("60", tip[8].GetComponent<UILabel>().text);
        for (int i = 0; i < 3; i++) Game.Click(ExchangeTip + "/AddBtn");
        Assert.Equal("5", tip[7].GetComponent<UILabel>().text);
        Game.Click(ExchangeTip + "/AddBtn");
        Assert.Equal("You cannot exchange more than this", tips.DequeueTips().Message);
        Assert.Equal("5", tip[7].GetComponent<UILabel>().text);
        for (int i = 0; i < 4; i++) Game.Click(ExchangeTip + "/SubBtn");
        Assert.Equal("1", tip[7].GetComponent<UILabel>().text);
        Assert.Equal("30", tip[8].GetComponent<UILabel>().text);
        Game.Click(ExchangeTip + "/SubBtn");
        Assert.Equal("You must exchange at least one", tips.DequeueTips().Message);
        Assert.Equal("1", tip[7].GetComponent<UILabel>().text);
        // Its close button closes it; the row's buy opens it again, at a count of one.
        Game.Click(ExchangeTip + "/CloseBtn");
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(365), 100), "the exchange tip's close button left it open");
        Game.Click(grid.GetChild(0).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(365), 100), "the exchange tip did not open again");
        tip = UIManager.GetUIByUIInfo(365).GetComponent<AttributeList>().m_lstGameObj;
        Assert.Equal("1", tip[7].GetComponent<UILabel>().text);

        Game.Click(tip[9]);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(365) && GameManager.gameManager.PlayerDataPool.WorldCupShopData[0].BuyCount == 1, 300), "the tip's buy was not answered");

        // The page's two shop tabs (its objects 4 and 5, which the prefab wires to OnTab1Click and OnTab2Click) switch
        // the goods it lists: the second tab the goods of shop type 2, the first those of type 1 again.
        int asks = ServerLog.Count("CG_RequestWorldCupData");
        Game.Click(ShopPage + "/GameObj5");
        Assert.Equal(asks + 1, ServerLog.Count("CG_RequestWorldCupData"));
        Assert.True(Game.FramesUntil(() => OnlyRowsPrice(grid) == "50", 300), "the second tab listed not its goods");
        Assert.Equal("Spirit Stone", grid.GetChild(0).GetComponent<AttributeList>().m_lstLabel[0].text);
        Assert.Equal("3/3", grid.GetChild(0).GetComponent<AttributeList>().m_lstLabel[2].text);
        Assert.True(page.m_lstGameObj[3].activeSelf);
        Assert.False(page.m_lstGameObj[2].activeSelf);

        Game.Click(ShopPage + "/GameObj4");
        Assert.True(Game.FramesUntil(() => OnlyRowsPrice(grid) == "30", 300), "the first tab listed not its goods again");
        Assert.True(page.m_lstGameObj[2].activeSelf);
        Assert.False(page.m_lstGameObj[3].activeSelf);
        UIManager.CloseUI(362);
        Game.CloseActivityWindow();
    }

    private const string ShopPage = "PopUIRoot/WorldCupMainUI/GameObj1";

    private const string ExchangeTip = "TipUIRoot/TipExchangeItem";

    /// <summary>The price of the points shop page's goods row, if it lists exactly one.</summary>
    private static string OnlyRowsPrice(Transform grid)
    {
        return grid.childCount == 1 ? grid.GetChild(0).GetComponent<AttributeList>().m_lstLabel[1].text : null;
    }

    [Fact]
    public void TheRankTabListsTheServersRanking()
    {
        Game.EnterScene();
        OpenByActivityWindow();
        Assert.True(Game.FramesUntil(() => Game.IsOpen(362), 100), "the world cup window did not open");
        AttributeList window = UIManager.GetUIByUIInfo(362).GetComponent<AttributeList>();

        // The rank tab asks for the ranking (Type 3); its answer fills the own row and the list.
        int asks = ServerLog.Count("CG_RequestWorldCupData");
        Game.Click(window.m_lstUIButton[2].gameObject);
        Assert.Equal(asks + 1, ServerLog.Count("CG_RequestWorldCupData"));
        Assert.True(Game.FramesUntil(() => Game.Find(FirstRankName) != null, 300), "the rank page listed no rows");
        Assert.Equal("Liu", Game.Find(FirstRankName).GetComponent<UILabel>().text);
        UIManager.CloseUI(362);
        Game.CloseActivityWindow();
    }

    /// <summary>The window's title bar (its part 3, the common title of UIInfo row 362) names it and its close button closes it.</summary>
    [Fact]
    public void TheTitlesCloseButtonClosesTheWindow()
    {
        Game.EnterScene();
        OpenByActivityWindow();
        Assert.True(Game.FramesUntil(() => Game.IsOpen(362), 100), "the world cup window did not open");
        AttributeList title = UIManager.GetUIByUIInfo(362).GetComponent<AttributeList>().m_lstGameObj[3].GetComponent<AttributeList>();
        Assert.Equal("World Cup", title.m_lstGameObj[0].GetComponent<UILabel>().text);
        Game.Click(title.m_lstGameObj[2]);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(362), 100), "the title's close button left the world cup window open");
        Game.CloseActivityWindow();
    }
}
