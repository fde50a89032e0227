using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 27, racing: the rank page asks the server for the rank of the chosen tab; the answer lands
/// in XingYuRacingManager and the page shows its list instead of the empty hint.
/// </summary>
public class Job27RacingTests
{
    [Fact]
    public void ScoreRankTabAsksTheServerAndShowsThePlayerRanks()
    {
        Game.EnterScene();
        // The rank window (UI 635), as the racing window's (the top-right menu's MoYu entry) racing page's rank button opens it.
        Game.Click("BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Top/TopRightMenu/GameObj0/MoYu");
        Assert.True(Game.FramesUntil(() => Tickets() == "Tickets: 3", 300), "the racing window did not open");
        Game.Click("PopUIRoot/MoYuUI/MainPanel/RacingMainUI(Clone)/Button2");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(635), 300), "the rank window did not open");
        AttributeList widgets = ComponentFactory.Inst.GetComponent<RacingRankLogic>(UIManager.GetUIByUIInfo(635)).GetAttrList();
        // The page asked for the first tab's rank on opening.
        Game.Click(widgets.m_lstUIButton[2].gameObject);
        XingYuRacingManager racing = GameManager.gameManager.XingYuRacingManager;
        Assert.True(Game.FramesUntil(() => racing.AllUserRankUnits != null && racing.AllUserRankUnits.Count > 0, 200), "no player ranks from the server");
        Assert.Equal("Racer", racing.AllUserRankUnits[0].UserName);
        Assert.Equal(880, racing.MyRankUnit.Score);
        Assert.True(widgets.m_lstGameObj[0].activeSelf);
        Assert.False(widgets.m_lstLabel[0].gameObject.activeSelf);
        UIManager.CloseUI(635);
        Assert.True(Game.FramesUntil(() => Tickets() == "Tickets: 3", 300), "the racing window did not come back");
        UIManager.CloseUI(RacingWindow);
    }

    /// <summary>
    /// The top-right activity menu lists the racing item (ActivityBase 3309) within seconds of entering (its first pass
    /// reads the season settings, which come at login; the next pass is a minute later), whose click opens the
    /// racing map (RacingMapUINew, UI 872) by the row's UI id; the map reads the privilege list sent on entering; its shop button opens the
    /// exchange shop (UI 18) on the racing page (shop class 2, shop type 106), which lists the page's
    /// goods (shop content 10601: shop items 10601 and 10602); a row's buy button sends CG_ShopBuy_Ask
    /// and the answer's limit left is kept.
    /// </summary>
    [Fact]
    public void TheRacingMapsShopButtonOpensTheExchangeShopOnItsPageAndARowBuys()
    {
        Game.EnterScene();
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.PrivilegeUnitList != null, 300), "no privilege list on entering");
        AttributeList map = OpenTheRacingMap();
        // The map asks for nothing: it shows the racing data sent on entering.
        Assert.Equal("Tickets: 3", map.m_lstLabel[6].text);
        // Its centre star opens the star's panel (UI 633) with the star's score from that data.
        Game.Click("PopUIRoot/RacingMapUINew/GameObj0/GameObj0/10000/Button0");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(633), 300), "the star panel did not open");
        Assert.Equal("30/100", UIManager.GetUIByUIInfo(633).GetComponent<AttributeList>().m_lstLabel[1].text);
        Game.Click("PopUIRoot/XingYuTuStarInfoPanel/GameObj0/GameObj2");
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(633) && Game.IsOpen(RacingMap), 100), "the star panel did not close back to the map");
        // The map was destroyed under the panel and came back anew.
        map = UIManager.GetUIByUIInfo(RacingMap).GetComponent<AttributeList>();

        Game.Click(map.m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(ExchangeShop) && UIManager.GetUIByUIInfo(ExchangeShop).GetComponent<AttributeList>().m_lstGameObj[0].transform.childCount > 0, 300), "the exchange shop did not show its goods");
        AttributeList shop = UIManager.GetUIByUIInfo(ExchangeShop).GetComponent<AttributeList>();
        Transform grid = shop.m_lstGameObj[0].transform;
        Assert.Equal("10601", grid.GetChild(0).name);
        Assert.Equal("Item", grid.GetChild(0).Find("Name").GetComponent<UILabel>().text);
        Assert.Equal("50", grid.GetChild(0).Find("Price").GetComponent<UILabel>().text);
        Assert.Equal("Spirit Stone", grid.GetChild(1).Find("Name").GetComponent<UILabel>().text);

        Game.Click(grid.GetChild(1).Find("BuyBtn").gameObject);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.ShopItemLimitNum.ContainsKey(10602), 300), "the buy answer did not arrive");
        Game.Click(shop.m_lstUIButton[0].gameObject);
        Assert.False(Game.IsOpen(ExchangeShop));
        // Its privilege button opens the racing privilege window (UI 899), whose buy button shows the price of its pack (RMB 30014).
        Assert.True(Game.FramesUntil(() => Game.IsOpen(RacingMap), 100), "the racing map did not come back");
        map = UIManager.GetUIByUIInfo(RacingMap).GetComponent<AttributeList>();
        Assert.True(map.m_lstUIButton[7].gameObject.activeInHierarchy);
        Game.Click(map.m_lstUIButton[7].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(899), 100), "the privilege window did not open");
        AttributeList privilege = UIManager.GetUIByUIInfo(899).GetComponent<AttributeList>();
        Assert.Equal("¥30", privilege.m_lstLabel[0].text);
        Assert.True(privilege.m_lstUIButton[1].gameObject.activeSelf);
        Game.Click(privilege.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(899) && Game.IsOpen(RacingMap), 100), "the privilege window did not close back to the map");
        // The map's close button is hidden for a new character (RacingMapUINew.InitInspector).
        UIManager.CloseUI(RacingMap);
    }

    /// <summary>
    /// The racing privilege window (UI 899, the racing map's privilege button) shows its daily gift's red point
    /// while mission data 113 holds no stamp of today; its daily gift button's claim (CG_RewardType 19) is answered
    /// with mission data 113 as today's stamp and the judge (type 19), which turns the red point off.
    /// </summary>
    [Fact]
    public void ThePrivilegeWindowsDailyGiftClaimTurnsItsRedPointOff()
    {
        Game.EnterScene();
        MissionContainer missions = GameManager.gameManager.MissionManager.Missions;
        int claimed = missions.GetMissionDataById(EMissionDataId.EMD_MoYuPrivilegeReward);
        try
        {
            Game.Click(OpenTheRacingMap().m_lstUIButton[7].gameObject);
            Assert.True(Game.FramesUntil(() => Game.IsOpen(899), 100), "the privilege window did not open");
            AttributeList privilege = UIManager.GetUIByUIInfo(899).GetComponent<AttributeList>();
            Assert.True(privilege.m_lstGameObj[1].activeSelf, "the unclaimed daily gift shows no red point");
            Game.Click(privilege.m_lstUIButton[2].gameObject);
            Assert.True(Game.FramesUntil(() => !privilege.m_lstGameObj[1].activeSelf, 100), "the claimed daily gift kept its red point");
            Game.Click(privilege.m_lstUIButton[0].gameObject);
            Assert.True(Game.FramesUntil(() => !Game.IsOpen(899) && Game.IsOpen(RacingMap), 100), "the privilege window did not close back to the map");
            UIManager.CloseUI(RacingMap);
        }
        finally
        {
            missions.SetMissionDataById(EMissionDataId.EMD_MoYuPrivilegeReward, claimed);
        }
    }

    /// <summary>
    /// The racing map's star panel (633, its centre star): its help button shows the star's rules, its sweep button
    /// asks to sweep for the star's tickets (StarCraftMap GateCostNum) before it sends anything, or tells that the
    /// tickets are too few; its rally button's ask is answered with the rally on the star.
    /// </summary>
    [Fact]
    public void TheStarPanelsHelpAndSweepButtonsShowTheirTexts()
    {
        Game.EnterScene();
        OpenTheRacingMap();
        Game.Click("PopUIRoot/RacingMapUINew/GameObj0/GameObj0/10000/Button0");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(633), 300), "the star panel did not open");
        Game.Click("PopUIRoot/XingYuTuStarInfoPanel/GameObj3");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.HelpTipsUI), 100), "the help button opened no help");
        Assert.Equal("Star rules", Game.Find("TipUIRoot/HelpTipsUI/Label0").GetComponent<UILabel>().text);
        UIManager.CloseUI(UIInfo.HelpTipsUI);
        Game.Click("PopUIRoot/XingYuTuStarInfoPanel/GameObj11");
        Assert.Equal("Sweep this star for 0 tickets?", Game.Find("MessageUIRoot/MessageBox/Content/Text").GetComponent<UILabel>().text);
        Assert.Equal("Sweep", Game.Find("MessageUIRoot/MessageBox/Title").GetComponent<UILabel>().text);
        Game.Click("MessageUIRoot/MessageBox/CancelButton");
        // Its rally button calls a rally on the star (CG_XingYuJiJie_Ask), answered with the rally that the racing data keeps.
        XingYuRacingManager racing = GameManager.gameManager.XingYuRacingManager;
        Assert.Null(racing.JiJieInfo);
        Game.Click("PopUIRoot/XingYuTuStarInfoPanel/GameObj5");
        Assert.True(Game.FramesUntil(() => racing.JiJieInfo != null, 300), "the rally was not answered");
        Assert.Equal(10000, racing.JiJieInfo.StarID);
        // A star that costs more tickets than the role holds tells so instead of asking.
        Tab_StarCraftMap star = DataInstance<Tab_StarCraftMap>.Instance.GetDataById(10000);
        int cost = star.GateCostNum;
        try
        {
            star.GateCostNum = 100;
            MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
            while (tips.DequeueTips() != null) { }
            Game.Click("PopUIRoot/XingYuTuStarInfoPanel/GameObj11");
            Assert.Equal("Not enough tickets to sweep this star", tips.DequeueTips().Message);
        }
        finally
        {
            star.GateCostNum = cost;
        }
        Game.Click("PopUIRoot/XingYuTuStarInfoPanel/GameObj0/GameObj2");
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(633) && Game.IsOpen(RacingMap), 100), "the star panel did not close back to the map");
        UIManager.CloseUI(RacingMap);
    }

    /// <summary>Opens the racing map by the top-right activity menu's racing item (ActivityBase 3309), which lists it within seconds of entering.</summary>
    private static AttributeList OpenTheRacingMap()
    {
        ActivityMenuItem item = null;
        Assert.True(Game.FramesUntil(() => (item = ComponentFactory.Inst.GetComponentsInChildren<ActivityMenuItem>(Game.Find("BaseUIRoot/NewMainUI")).Find(i => i.ActivityData != null && i.ActivityData.ID == 3309 && i.transform.localPosition.y != 5000)) != null, 300), "the activity menu lists no racing item");
        Game.Click(item.gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(RacingMap), 300), "the racing map did not open");
        return UIManager.GetUIByUIInfo(RacingMap).GetComponent<AttributeList>();
    }

    private const int RacingMap = 872;
    private const int ExchangeShop = 18;

    /// <summary>
    /// The racing shop (RacingShopLogic, UI 637; nothing in the game opens it yet, so by its UI id)
    /// asks for its goods on opening; the answer (GC_RetShopGoods, two goods) fills the first two of
    /// its goods rows (item name, price, the second's discount badge) and hides the others.
    /// </summary>
    [Fact]
    public void TheRacingShopShowsTheGoodsOfItsAnswer()
    {
        Game.EnterScene();
        Assert.True(UIManager.ShowUI(RacingShop));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(RacingShop), 300), "the racing shop did not open");
        Transform rows = UIManager.GetUIByUIInfo(RacingShop).GetComponent<AttributeList>().m_lstGameObj[4].transform;
        Assert.True(Game.FramesUntil(() => !rows.GetChild(2).gameObject.activeSelf, 300), "the racing shop did not show its goods");
        AttributeList first = rows.GetChild(0).GetComponent<AttributeList>();
        AttributeList second = rows.GetChild(1).GetComponent<AttributeList>();
        Assert.True(rows.GetChild(0).gameObject.activeSelf);
        Assert.Equal("Spirit Stone", first.m_lstLabel[0].text);
        Assert.Equal("30", first.m_lstLabel[2].text);
        Assert.False(first.m_lstGameObj[1].activeSelf);
        Assert.Equal("Item", second.m_lstLabel[0].text);
        Assert.Equal("80", second.m_lstLabel[2].text);
        Assert.True(second.m_lstGameObj[1].activeSelf);
        Game.Click(UIManager.GetUIByUIInfo(RacingShop).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Assert.False(Game.IsOpen(RacingShop));
    }

    private const int RacingShop = 637;

    /// <summary>
    /// The racing window (MoYuUI, UI 859, from the top-right menu's MoYu entry) has two tabs, racing and notice:
    /// the notice tab's page (UI row 20001 + 1) asks for the capture notices and lists the answer's one, in the notice format (StrDictionary 1662964).
    /// </summary>
    [Fact]
    public void TheRacingWindowsNoticeTabListsTheCaptureNotices()
    {
        Game.EnterScene();
        Game.Click("BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Top/TopRightMenu/GameObj0/MoYu");
        Assert.True(Game.FramesUntil(() => Tickets() == "Tickets: 3", 300), "the racing window did not open");
        Game.Click("PopUIRoot/MoYuUI/GameObj1/GameObj1/GameObj0(Clone)#2");
        Assert.True(Game.FramesUntil(() => NoticePage() != null && NoticePage().m_lstGameObj[1].transform.childCount == 1, 300), "the notice page did not list the notice");
        Assert.Equal("[FBFFFF]Racer of S1 captured Boss", NoticePage().m_lstGameObj[1].transform.GetChild(0).Find("Label").GetComponent<UILabel>().text);
        UIManager.CloseUI(RacingWindow);
    }

    private const int RacingWindow = 859;

    /// <summary>
    /// The top-right menu's MoYu entry opens the racing window, which asks for its data; its title's
    /// close button closes (and destroys) it; the entry opens it again, and its answer reaches the
    /// new racing page (tickets) with no exception from the page the first window held; its map names the centre star.
    /// </summary>
    [Fact]
    public void TheRacingWindowClosedByItsButtonReopensFromTheMenuAndTakesItsData()
    {
        Game.EnterScene();
        const string Entry = "BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Top/TopRightMenu/GameObj0/MoYu";
        int asks = ServerLog.Count("CG_XingYuData_Ask");
        Game.Click(Entry);
        Assert.True(Game.FramesUntil(() => Tickets() == "Tickets: 3", 300), "no racing data from the server");
        Game.Click("PopUIRoot/MoYuUI/GameObj0/GameObj2");
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(RacingWindow), 100), "the racing window did not close");
        int exceptions = ServerLog.Printed("Exception");
        Game.Click(Entry);
        Assert.True(Game.FramesUntil(() => Tickets() == "Tickets: 3", 300), "the reopened window shows no racing data");
        Assert.Equal(asks + 2, ServerLog.Count("CG_XingYuData_Ask"));
        Assert.Equal(exceptions, ServerLog.Printed("Exception"));
        // The racing page's map names its centre star (StarCraftMap 10000) in its quality's colour.
        Assert.Equal("[d5e5f0]Centre[-]", Game.Find("PopUIRoot/MoYuUI/MainPanel/RacingMainUI(Clone)/GameObj0/GameObj0/10000").GetComponent<AttributeList>().m_lstLabel[0].text);
        Game.Click("PopUIRoot/MoYuUI/GameObj0/GameObj2");
    }

    /// <summary>
    /// The racing page's rank button opens the rank window (UI 635) on its racing tab, which lists the
    /// servers of the rank answer (the first took the centre star, in a time; the other shows its centre
    /// score) and the player's server as second; the star map tab lists them by their map score.
    /// </summary>
    [Fact]
    public void TheRacingPagesRankButtonListsTheServerRanks()
    {
        Game.EnterScene();
        Game.Click("BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Top/TopRightMenu/GameObj0/MoYu");
        Assert.True(Game.FramesUntil(() => Tickets() == "Tickets: 3", 300), "the racing window did not open");
        Game.Click("PopUIRoot/MoYuUI/MainPanel/RacingMainUI(Clone)/Button2");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(635) && ServerRow(1) != null, 300), "the rank window listed no server ranks");
        AttributeList rank = UIManager.GetUIByUIInfo(635).GetComponent<AttributeList>();
        Assert.Equal("S2", ServerRow(0).m_lstLabel[1].text);
        Assert.Equal("1d 2h 3min 4s", ServerRow(0).m_lstLabel[3].text);
        Assert.Equal("30/100", ServerRow(1).m_lstLabel[3].text);
        // Each row shows the reward of its rank (XingYuPaiHang, group 1, ranks 1-10 of each tab): the first server 30 Spirit Stones.
        Assert.Equal(new[] { 20001, 30 }, RowReward(ServerRow(0)));
        Assert.Equal("2", rank.m_lstGameObj[2].transform.GetChild(0).GetComponent<AttributeList>().m_lstLabel[0].text);
        Game.Click(rank.m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => ServerRow(1).m_lstLabel[3].text == "40/100", 300), "the star map tab did not list the servers");
        // The score tab's first player gets 10; the player's own row, not ranked, shows none.
        Game.Click(rank.m_lstUIButton[2].gameObject);
        Assert.True(Game.FramesUntil(() => ServerRow(0) != null && ServerRow(0).m_lstLabel[1].text == "Racer", 300), "the score tab did not list the players");
        Assert.Equal(new[] { 20001, 10 }, RowReward(ServerRow(0)));
        AttributeList mine = rank.m_lstGameObj[2].transform.GetChild(0).GetComponent<AttributeList>();
        Assert.Equal("Not ranked", mine.m_lstLabel[0].text);
        Assert.False(mine.m_lstGameObj[1].activeInHierarchy, "the unranked row shows a reward");
        UIManager.CloseUI(635);
        Assert.True(Game.FramesUntil(() => Tickets() == "Tickets: 3", 300), "the racing window did not come back");
        // The racing page's point award button opens the star rewards (UI 636), a row for each star grade with its rewards.
        Game.Click("PopUIRoot/MoYuUI/MainPanel/RacingMainUI(Clone)/Button0");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(636), 300), "the star rewards did not open");
        var grades = ComponentFactory.Inst.GetComponentsInChildren<RacingPointAwardItemLogic>(UIManager.GetUIByUIInfo(636));
        Assert.Equal(new[] { "Six-star ", "Five-star ", "Four-star ", "Three-star ", "Two-star " }, grades.ConvertAll(g => g.GetAttrList().m_lstLabel[0].text).ToArray());
        Assert.True(grades[0].GetAttrList().m_lstGameObj[2].transform.GetChild(0).gameObject.activeSelf, "the six-star row shows no reward");
        // The reward cell shows its count (50 Spirit Stones) and the item's quality frame.
        UIItemCtrl cell = ComponentFactory.Inst.GetComponent<UIItemCtrl>(grades[0].GetAttrList().m_lstGameObj[2].transform.GetChild(0).gameObject);
        Assert.Equal("50", cell.m_ItemCount.text);
        Assert.Equal("public_quality_1", cell.m_QualityIcon.spriteName);
        UIManager.CloseUI(636);
        UIManager.CloseUI(RacingWindow);
    }

    // A rank row's shown reward (its scroll view's first cell): item id and count.
    private static int[] RowReward(AttributeList row)
    {
        Assert.True(row.m_lstGameObj[0].activeInHierarchy, "the row shows no reward");
        UIItemCtrl cell = ComponentFactory.Inst.GetComponent<UIItemCtrl>(row.m_lstGameObj[1].transform.GetChild(0).gameObject);
        return new[] { cell.Item.ItemId, cell.Item.ItemCount };
    }

    private static AttributeList ServerRow(int index)
    {
        Transform grid = UIManager.GetUIByUIInfo(635).GetComponent<AttributeList>().m_lstGameObj[1].transform;
        return grid.childCount > index && grid.GetChild(index).gameObject.activeSelf ? grid.GetChild(index).GetComponent<AttributeList>() : null;
    }

    private static string Tickets()
    {
        GameObject page = Game.Find("PopUIRoot/MoYuUI/MainPanel/RacingMainUI(Clone)");
        return page != null && page.activeInHierarchy ? page.GetComponent<AttributeList>().m_lstLabel[6].text : null;
    }

    private static AttributeList NoticePage()
    {
        GameObject page = Game.Find("PopUIRoot/MoYuUI/MainPanel/MoYuNoticePanel(Clone)");
        return page != null && page.activeInHierarchy ? page.GetComponent<AttributeList>() : null;
    }
}
