using System.Collections.Generic;
using System.Linq;
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 18, ranks, achievements and titles: the rank panel's first board request brings the board to
/// the rank view, a player's row (a class-20 player's too) opens his profile, the role window's achievement page lists the achievement and its claim button
/// marks it drawn, whose share button shares it in the world chat, the title page wears a chosen title through its change-title panel.
/// </summary>
public class Job18HonorTests
{
    [Fact]
    public void RankBoardAchievementsAndTitlesArriveAndAClaimedRewardIsMarkedDrawn()
    {
        Game.EnterScene();

        // Ranks: the mini map's rank button (wired by the prefab to MiniMapLogic.RankBtnOnClick) opens
        // the rank window, which asks for board 0 on opening and shows its rows; the second rank
        // type's click shows the ladder board.
        Assert.True(Game.FramesUntil(() => !LoadingWindow.IsLoading, 600), "the scene is still loading");
        Game.Click("BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/RankBtn");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.RankingUI), 100), "the rank window did not open");
        AttributeList rank = UIManager.GetUIByUIInfo(UIInfo.RankingUI).GetComponent<AttributeList>();
        Assert.True(Game.FramesUntil(() => rank.m_lstGameObj[12].GetComponent<UILabel>().text == "CombatPower", 300), "the rank window shows no board");
        Assert.Equal(new[] { "Tester", "Liu", "Zhou" }, RankRows(rank));
        // Board 0's value is the row's combat power (LongParam1).
        Assert.Equal("12345", RankItems(rank).First(r => r.m_NameLabel.text == "Tester").m_OtherLabel.text);
        Game.Click(rank.m_lstGameObj[1].transform.GetChild(1).gameObject);
        Assert.True(Game.FramesUntil(() => rank.m_lstGameObj[12].GetComponent<UILabel>().text == "Ladder", 300), "the second rank type shows no board");
        Assert.Equal(new[] { "Tester", "Liu" }, RankRows(rank));
        // A player's row asks for his profile: the answer opens the other player's profile window
        // (68) with his name, level and worn sword, whose slot opens the sword's tip.
        Game.Click(RankItems(rank).First(r => r.m_NameLabel.text == "Liu").GetAttrList().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(68), 300), "the player's profile did not open");
        AttributeList profile = UIManager.GetUIByUIInfo(68).GetComponent<AttributeList>();
        Assert.Equal("Liu", profile.m_lstLabel[0].text);
        Assert.Equal("Lv.25", profile.m_lstLabel[2].text);
        Game.Click(profile.m_lstGameObj[16]);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.CommonEquipTips), 100), "the sword's slot opened no equipment tip");
        Assert.Equal("[34BA45]Sword[-]", UIManager.GetUIByUIInfo(UIInfo.CommonEquipTips).GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<AttributeList>().m_lstLabel[0].text);
        UIManager.CloseUI(UIInfo.CommonEquipTips);
        UIManager.CloseUI(68);
        UIManager.CloseUI(UIInfo.RankingUI);

        // Achievements: the main UI's portrait opens the role window, its achievement tab the page;
        // the list arrives and the one achieved but not drawn is a row of
        // the recent list. Clicking the row opens it, its claim button claims the reward.
        HonorData honor = GameManager.gameManager.PlayerDataPool.HonorData;
        OpenRoleWindowTab(AchievementTab);
        AchvDetailTableItem row = null;
        Assert.True(Game.FramesUntil(() => (row = AchievementRow()) != null && honor.GetAchvWELTATRODataById(10101) != null, 300), "the achievement page shows no row");
        Assert.Equal(10101, row.m_ab.ID);
        Assert.Equal("Completed", row.GetAttrList().m_lstGameObj[22].GetComponent<UILabel>().text);
        Assert.Equal("achievement_10101", row.GetAttrList().m_lstGameObj[3].GetComponent<UISprite>().spriteName);
        // Its reward slot (the Hero title's item, CommonItem 130000002, quality 1) shows the item's quality frame.
        Assert.Equal("public_quality_1", ComponentFactory.Inst.GetComponent<UIItemCtrl>(row.GetAttrList().m_lstGameObj[7]).m_QualityIcon.spriteName);
        Assert.Single(honor.GetAchvedButNotDrawList());
        // The overview and the class's bar count its points against its class's (AchievementClass 1, 5 points).
        AttributeList page = Page<AchievementPanel>().GetAttrList();
        Assert.True(Game.FramesUntil(() => page.m_lstGameObj[9].GetComponent<UILabel>().text == "5/5", 100), "the overview does not count the class's points");
        Assert.Equal("5", page.m_lstGameObj[18].transform.GetChild(0).Find("TotalValueLabel").GetComponent<UILabel>().text);
        Game.Click(row.gameObject);
        GameObject claim = row.GetAttrList().m_lstGameObj[10];
        MessageTipManager claimTips = GameManager.gameManager.MessagtTipManager;
        while (claimTips.DequeueTips() != null) { }
        Game.Click(claim);
        Assert.True(Game.FramesUntil(() => honor.GetAchvWELTATRODataById(10101).Status == (int)HonorData.eAchvState.ACHIEVED_AND_DRAWN, 300),
            "the claimed reward was not marked drawn");
        // The reward is title 130000002 (class 13 by id / 10000000, EItemClass.EItem_Title): the claim tips its name.
        List<string> shown = new List<string>();
        for (CacheTipInfo tip = claimTips.DequeueTips(); tip != null; tip = claimTips.DequeueTips()) { shown.Add(tip.Message); }
        Assert.Contains("Title gained: Hero", shown);
        Assert.Empty(honor.GetAchvedButNotDrawList());
        Assert.False(claim.activeSelf);
        // The drawn row shows its share button: it opens the share panel, whose world channel button sends the
        // achievement's link (its id and owner) to the world chat (CG_ChatSendMsg, MsgType 1) and closes the panel.
        GameObject share = row.GetAttrList().m_lstGameObj[11];
        Assert.True(share.activeSelf, "the drawn row shows no share button");
        GameObject sharePanel = page.m_lstGameObj[20];
        Game.Click(share);
        Assert.True(sharePanel.activeSelf, "the share button opened no share panel");
        const string link = "{\"Message\":\"FirstSteps\",\"MsgType\":1,\"UrlData\":[{\"UrlType\":0,\"StartPos\":0,\"ShowStr\":\"FirstSteps\",\"Params\":[\"10101\",\"Tester\"";
        int shared = ServerLog.Printed(link);
        Game.Click(sharePanel.transform.Find("Main/ChannelBtn_0").gameObject);
        Assert.True(Game.FramesUntil(() => ServerLog.Printed(link) > shared, 100), "the share sent no link of the achievement to the world chat");
        Assert.False(sharePanel.activeSelf);
        // The class's button opens its subclass (AchievementSubClass 1), which lists the achievement, drawn.
        Game.Click(page.m_lstGameObj[1].GetComponentsInChildren<Transform>()
            .Select(t => ComponentFactory.Inst.GetComponent<AchvMainTypeTableItemBtn>(t.gameObject)).First(b => b != null && b.m_ac != null).gameObject);
        AchvDetailTableItem listed = null;
        Assert.True(Game.FramesUntil(() => (listed = page.m_lstGameObj[14].GetComponentsInChildren<Transform>()
            .Select(t => ComponentFactory.Inst.GetComponent<AchvDetailTableItem>(t.gameObject)).FirstOrDefault(c => c != null && c.m_ab != null)) != null, 100), "the class lists no achievement");
        Assert.Equal(10101, listed.m_ab.ID);
        Assert.Equal("5", page.m_lstGameObj[27].GetComponent<UILabel>().text);
        Assert.False(listed.GetAttrList().m_lstGameObj[10].activeSelf);
        // The filter's Not achieved row (its drop list's second) empties the list and tips why (StrDictionary 7002).
        Game.Click(page.m_lstGameObj[22]);
        Transform dropRows = page.m_lstGameObj[21].transform.Find("Grid");
        Assert.True(Game.FramesUntil(() => dropRows.childCount == 3, 100), "the filter opened no drop list");
        while (claimTips.DequeueTips() != null) { }
        Game.Click(dropRows.GetChild(1).gameObject);
        Assert.Equal("Not achieved", page.m_lstGameObj[19].GetComponent<UILabel>().text);
        Assert.Equal("No achievement of this kind is left to achieve", claimTips.DequeueTips().Message);
        // The near button lists the achievements near completion: none is, and its empty label says so.
        Game.Click(page.m_lstGameObj[25]);
        Assert.True(page.m_lstGameObj[26].activeSelf);
        Assert.Equal("No achievement is near completion", page.m_lstGameObj[26].GetComponent<UILabel>().text);
        UIManager.CloseUI(UIID.UI_PLAYER_ATTR);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIID.UI_PLAYER_ATTR), 100), "the role window did not close");

        // Titles: the role window's title page; its change button opens the change-title panel with
        // the owned titles, the chosen one is worn through the panel's wear button.
        honor.RequestTitleList();
        Assert.True(Game.FramesUntil(() => honor.TitleList != null && honor.TitleList.Count == 2, 300), "the title list did not arrive");
        Assert.Equal(130000002, honor.CurrentTitleId);
        UIManager.AddCacheUIInfoToUI(UIID.UI_PLAYER_ATTR, TitleTab);
        UIManager.ShowUI(UIID.UI_PLAYER_ATTR);
        TitlePanel titles = null;
        Assert.True(Game.FramesUntil(() => (titles = Page<TitlePanel>()) != null, 300), "the title page did not open");
        Game.Click(titles.GetAttrList().m_lstGameObj[8]);
        TitleWarePanel ware = null;
        Assert.True(Game.FramesUntil(() => (ware = Page<TitleWarePanel>()) != null, 300), "the change-title panel did not open");
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        Game.Click(ware.transform.Find("GameObj0/130000003").gameObject);
        Game.Click(ware.GetAttrList().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => honor.CurrentTitleId == 130000003, 300), "the chosen title was not worn");
        // The answer's tip names the worn title (MessageTipManager.TIPS_ID's values are StrDictionary ids).
        Assert.Equal("Title worn: Racer", tips.DequeueTips().Message);
        Assert.True(Game.FramesUntil(() => ware.transform.Find("GameObj0/130000003/Worn").gameObject.activeSelf, 100), "the list does not mark the worn title");
        Assert.False(ware.transform.Find("GameObj0/130000002/Worn").gameObject.activeSelf);
        // Taking the title off with the role window open asks for the title list again, which comes back with none worn.
        int asked = ServerLog.Count("CG_RequestTitle");
        List<WELTATROTitleUnitData> list = honor.TitleList;
        Game.Click(ware.GetAttrList().m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => ServerLog.Count("CG_RequestTitle") > asked && honor.TitleList != list, 300), "taking the title off did not bring the title list again");
        Assert.Equal(0, honor.CurrentTitleId);
        Assert.Equal("No title", titles.GetAttrList().m_lstGameObj[5].GetComponent<AttributeList>().m_lstLabel[2].text);
        Assert.False(ware.transform.Find("GameObj0/130000003/Worn").gameObject.activeSelf);
        // Hero back on, as on entering.
        Game.Click(ware.transform.Find("GameObj0/130000002").gameObject);
        Game.Click(ware.GetAttrList().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => honor.CurrentTitleId == 130000002, 300), "Hero was not worn again");
        UIManager.CloseUI(UIID.UI_PLAYER_ATTR);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIID.UI_PLAYER_ATTR), 100), "the role window did not close");
    }

    [Fact]
    public void AClassTwentyPlayersRowOpensHisProfile()
    {
        Game.EnterScene();
        Assert.True(Game.FramesUntil(() => !LoadingWindow.IsLoading, 600), "the scene is still loading");
        Game.Click("BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/RankBtn");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.RankingUI), 100), "the rank window did not open");
        AttributeList rank = UIManager.GetUIByUIInfo(UIInfo.RankingUI).GetComponent<AttributeList>();
        // Board 0 (the first rank type, which the window may not be on after an earlier visit) holds the class-20 row.
        Game.Click(rank.m_lstGameObj[1].transform.GetChild(0).gameObject);
        RankItem zhou = null;
        Assert.True(Game.FramesUntil(() => (zhou = RankItems(rank).FirstOrDefault(r => r.m_NameLabel.text == "Zhou")) != null, 300), "the board shows no class-20 row");
        Game.Click(zhou.GetAttrList().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(68), 300), "the class-20 player's profile did not open");
        AttributeList profile = UIManager.GetUIByUIInfo(68).GetComponent<AttributeList>();
        Assert.Equal("Zhou", profile.m_lstLabel[0].text);
        Assert.Equal("School20", profile.m_lstLabel[3].text);
        UIManager.CloseUI(68);
        UIManager.CloseUI(UIInfo.RankingUI);
    }

    [Fact]
    public void TheTitlePageListsTheTitleClassAndAnOwnedTitleOffersToEquip()
    {
        Game.EnterScene();
        HonorData honor = GameManager.gameManager.PlayerDataPool.HonorData;
        honor.RequestTitleList();
        Assert.True(Game.FramesUntil(() => honor.TitleList != null && honor.TitleList.Count == 2, 300), "the title list did not arrive");
        OpenRoleWindowTab(TitleTab);
        TitlePanel titles = null;
        Assert.True(Game.FramesUntil(() => (titles = Page<TitlePanel>()) != null, 300), "the title page did not open");
        MainTitleTableItemBtn cls = null;
        Assert.True(Game.FramesUntil(() => (cls = titles.gameObject.GetComponentsInChildren<Transform>().Select(t => ComponentFactory.Inst.GetComponent<MainTitleTableItemBtn>(t.gameObject)).FirstOrDefault(b => b != null && b.m_tc != null)) != null, 100), "the title page lists no class");
        Assert.Equal("General", cls.m_tc.Name);
        Game.Click(cls.gameObject);
        SubTitleTableItemBtn hero = null;
        Assert.True(Game.FramesUntil(() => (hero = titles.gameObject.GetComponentsInChildren<Transform>().Select(t => ComponentFactory.Inst.GetComponent<SubTitleTableItemBtn>(t.gameObject)).FirstOrDefault(b => b != null && b.m_tb != null && b.m_tb.ID == 130000002)) != null, 100), "the class lists no title");
        // A text title (TitleBase type 0, no icon art) shows its name in its row.
        Assert.Contains("Hero", new[] { hero.m_ownedNormalNameLabel, hero.m_ownedSelectedNameLabel }.Where(l => l.gameObject.activeSelf).Select(l => l.text));
        Game.Click(hero.gameObject);
        Assert.Equal("Equip", titles.GetAttrList().m_lstGameObj[14].GetComponent<UILabel>().text);
        // The right panel tells where the title comes from (TitleBase's get-way text).
        Assert.Equal("Reward of the achievement FirstSteps", titles.GetAttrList().m_lstGameObj[6].GetComponent<AttributeList>().m_lstLabel[1].text);
        // Above it, the title's own description (TitleBase's describe text), not its get-way text again.
        Assert.Equal("A title for those who took their first steps", titles.GetAttrList().m_lstGameObj[6].GetComponent<AttributeList>().m_lstLabel[0].text);
        // An owned title that never expires (ExpireTime 0 in the title list) shows the table's deadline text.
        Assert.Equal("Permanent", titles.GetAttrList().m_lstGameObj[6].GetComponent<AttributeList>().m_lstLabel[3].text);
        // Another title's row: its item slot (the title's item, CommonItem 130000003) tips that item.
        Game.Click(titles.gameObject.GetComponentsInChildren<Transform>().Select(t => ComponentFactory.Inst.GetComponent<SubTitleTableItemBtn>(t.gameObject)).First(b => b != null && b.m_tb != null && b.m_tb.ID == 130000003).gameObject);
        Game.Click(titles.GetAttrList().m_lstGameObj[23]);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.CommonItemTipPanel), 100), "the title's item slot opened no item tip");
        Assert.Equal("Racer Title", Game.Find("TipUIRoot/CommonItemTips/Label0").GetComponent<UILabel>().text);
        UIManager.CloseUI(UIInfo.CommonItemTipPanel);
        UIManager.CloseUI(UIID.UI_PLAYER_ATTR);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIID.UI_PLAYER_ATTR), 100), "the role window did not close");
    }

    /// <summary>
    /// An achievement reached (the chat line "achieve": the server's GC_NewAchievement for 10101) pops up
    /// the achievement tip (AchievementNotify) with its name, which closes when its show ends.
    /// </summary>
    [Fact]
    public void AReachedAchievementPopsUpTheAchievementTip()
    {
        Game.EnterScene();
        Game.ChatLine("achieve", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.AchievementNotifyRoot) && Game.Find("PopUIRoot/AchievementNotify/GameObj2").GetComponent<UILabel>().text == "FirstSteps", 300), "the achievement tip did not show the achievement");
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.AchievementNotifyRoot), 300), "the achievement tip did not close");
    }

    /// <summary>The names the rank window's shown rows carry.</summary>
    private static string[] RankRows(AttributeList rank)
    {
        return RankItems(rank).Select(r => r.m_NameLabel.text).ToArray();
    }

    /// <summary>The rank window's shown rows.</summary>
    private static IEnumerable<RankItem> RankItems(AttributeList rank)
    {
        return rank.m_lstGameObj[11].GetComponentsInChildren<Transform>()
            .Select(t => ComponentFactory.Inst.GetComponent<RankItem>(t.gameObject))
            .Where(r => r != null && r.gameObject.activeSelf);
    }

    /// <summary>The main UI's portrait (PlayerInfoBoardLogic.OnClick) opens the role window; its tab (0 attributes, 1 achievements, 2 titles) shows the page.</summary>
    private static void OpenRoleWindowTab(int tab)
    {
        Game.Click("BaseUIRoot/NewMainUI/GameObj2/PlayerInfoBoard/Button3");
        string button = "PopUIRoot/PlayerAttrUI/GameObj3/GameObj1/GameObj0(Clone)#" + (tab + 1);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIID.UI_PLAYER_ATTR) && Game.Find(button) != null, 300), "the role window did not open");
        Game.Click(button);
    }

    /// <summary>The role window's tab cache value for the title page (PlayerAttrUILogic's titTab).</summary>
    private const int TitleTab = 2;

    /// <summary>The role window's page or panel of type T, once it is shown.</summary>
    private static T Page<T>() where T : ComponentBase
    {
        GameObject window = UIManager.GetUIByUIInfo(UIID.UI_PLAYER_ATTR);
        return window == null ? null : window.GetComponentsInChildren<Transform>()
            .Select(t => ComponentFactory.Inst.GetComponent<T>(t.gameObject))
            .FirstOrDefault(c => c != null);
    }

    /// <summary>The role window's tab cache value for the achievement page (PlayerAttrUILogic's achTab).</summary>
    private const int AchievementTab = 1;

    private static AchvDetailTableItem AchievementRow()
    {
        GameObject window = UIManager.GetUIByUIInfo(UIID.UI_PLAYER_ATTR);
        return window == null ? null : window.GetComponentsInChildren<Transform>()
            .Select(t => ComponentFactory.Inst.GetComponent<AchvDetailTableItem>(t.gameObject))
            .FirstOrDefault(c => c != null && c.m_ab != null);
    }
}
