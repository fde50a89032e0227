using System;
using System.Linq;
using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 19, activities (activity menu, eggs, prayer): the activity menu's activity button opens the
/// activity window with its tabs; the egg activity's trigger comes with the server's configuration, the egg panel's
/// opening ask brings the eggs and the record, smashing an egg marks it smashed; the prayer window
/// asks for the prayer activity the configuration names; the lucky roll window shows its wheel and its one draw
/// spins it, its result panel draws ten again; the red bag window shows the configuration's red bag dates and its next red bag time, and a red bag's tip
/// claims it.
/// </summary>
public class Job19ActivityTests
{
    private const int ActivityZaDanUI = 836;

    [Fact]
    public void TheActivityMenusActivityButtonOpensTheActivityWindow()
    {
        Game.EnterScene();
        // The top-right activity menu lists activity 1000 (ACTIVITYBASE_TIME_LIMIT) once function 45 is
        // open; its button opens the activity window (3004).
        const string button = "BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Top/ActivityMenuRoot/GameObj0/ActivityBtn";
        Assert.True(Game.FramesUntil(() => Game.Find(button) != null, 300), "the activity menu showed no activity button");
        // The menu's spare (unnamed) rows do not pile up while it refreshes.
        Transform menu = Game.Find("BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Top/ActivityMenuRoot/GameObj0").transform;
        Func<int> spare = () => Enumerable.Range(0, menu.childCount).Count(i => menu.GetChild(i).name == "GameObj1");
        int spareBefore = spare();
        Assert.False(Game.FramesUntil(() => spare() > spareBefore, 60), "spare rows piled up in the activity menu");
        Game.Click(button);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(Game.ActivityWindowUI), 100), "the activity window did not open");
        // Its tabs are its title row's (142): activity, find, treasure, resources; the find tab shows its page.
        GameObject window = UIManager.GetUIByUIInfo(Game.ActivityWindowUI);
        // A row's click opens the activity's detail tip on that row; its close button closes it.
        const string row = "PopUIRoot/NewActivityUI/ActivityPage(Clone)/GameObj4/GameObj5#3";
        Assert.True(Game.FramesUntil(() => Game.Find(row) != null, 100), "the activity page listed no third row");
        Assert.Equal("Offline time", Game.Find("PopUIRoot/NewActivityUI/ActivityPage(Clone)/Label2").GetComponent<UILabel>().text);
        // A row's join button (its part 15, shown while the activity can be joined) reads its caption, not the text's id.
        ActivityItem shenMo = ComponentFactory.Inst.GetComponentsInChildren<ActivityItem>(window).Find(i => i.ItemData.ID == 700);
        Assert.Equal("Join", shenMo.GetAttrList().m_lstGameObj[15].transform.Find("Label").GetComponent<UILabel>().text);
        // A listed row (the world boss, open all day) shows its one state, the join button with its caption, not every state button at once.
        ActivityItem boss = ComponentFactory.Inst.GetComponentsInChildren<ActivityItem>(window).Find(i => i.ItemData.ID == 231);
        Assert.Equal(new[] { 15 }, new[] { 6, 7, 8, 15, 16, 17, 18 }.Where(k => boss.GetAttrList().m_lstGameObj[k].activeSelf));
        Assert.Equal("Join", boss.GetAttrList().m_lstGameObj[15].transform.Find("Label").GetComponent<UILabel>().text);
        Game.Click(row);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.ActivityDetailUI), 100), "the row opened no detail tip");
        Assert.Equal(Game.Find(row + "/GameObj1").GetComponent<UILabel>().text, Game.Find("TipUIRoot/TipActivity/GameObj0").GetComponent<UILabel>().text);
        Game.Click("TipUIRoot/TipActivity/Button0");
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.ActivityDetailUI), 100), "the detail tip stayed open");
        UICommonRightDiamondTabs tabs = ComponentFactory.Inst.GetComponentInChildren<UICommonRightDiamondTabs>(window);
        Assert.Equal(4, tabs.m_diamonTabs.Count);
        // The tabs read their captions (UIInfo 142's tab labels), not the tab constants' names.
        string[] captions = { "Activity", "Find Rewards", "Eternal Treasure", "Resources" };
        for (int i = 0; i < 4; i++)
            Assert.EndsWith("]" + captions[i], Game.Find("PopUIRoot/NewActivityUI/GameObj4/GameObj1/GameObj0(Clone)" + (i == 0 ? "" : "#" + (i + 1)) + "/GameObj2").GetComponent<UILabel>().text);
        FindRewardPanel find = ShowTheFindTab(window, tabs);
        // It lists the missed World Boss (FindRewardClass/Base row 1, mission data 751: one time to find).
        Assert.Equal("World Boss", Game.Find("PopUIRoot/NewActivityUI/FindRewardPanel(Clone)/GameObj0/0/Label2").GetComponent<UILabel>().text);
        // The treasure tab's page shows the treasure score with its unit, not the unit's dictionary id.
        Game.Click(tabs.m_diamonTabs[2].gameObject);
        EternalTreasureUILogic treasure = null;
        Assert.True(Game.FramesUntil(() => (treasure = ComponentFactory.Inst.GetComponentInChildren<EternalTreasureUILogic>(window)) != null && treasure.gameObject.activeSelf, 100), "the treasure tab showed no page");
        Assert.Equal("0 pcs", treasure.GetAttrList().m_lstGameObj[6].GetComponent<UILabel>().text);
        UIManager.CloseUI(Game.ActivityWindowUI);
        // A row's visible join button (its part 15, the one the user sees) is that row's go button: the World Boss row's
        // (not the list's first row, Ladder) opens the boss window.
        Game.Click(Game.ActivityRow(231).GetAttrList().m_lstGameObj[15]);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.NewWorldBossUI), 100), "the World Boss row's Join opened no boss window");
        UIManager.CloseUI(UIInfo.NewWorldBossUI);
        Game.CloseActivityWindow();
    }


    /// <summary>
    /// The activity page's step reward button opens the step rewards (ActivityStepRewardUI, 378) with its level and
    /// milestone texts in words; its close button closes it (it closed 378 while the window was opened as another id).
    /// </summary>
    [Fact]
    public void TheStepRewardWindowReadsInWordsAndItsCloseButtonClosesIt()
    {
        Game.EnterScene();
        Game.OpenActivityWindow();
        Game.Click("PopUIRoot/NewActivityUI/ActivityPage(Clone)/Button3");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.ActivityStep), 100), "the step rewards did not open");
        AttributeList step = UIManager.GetUIByUIInfo(UIInfo.ActivityStep).GetComponent<AttributeList>();
        Assert.StartsWith("Rewards for level ", step.m_lstGameObj[0].GetComponent<UILabel>().text);
        Assert.Equal("20 activity points", step.m_lstGameObj[1].transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text);
        Game.Click(step.m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.ActivityStep), 100), "the close button left the step rewards open");
        Game.CloseActivityWindow();
    }

    /// <summary>
    /// The activity page shows the entering points (90, bracket 0) and its five gifts (ActivityPoint rows 1-5, 20-100
    /// points, their items drawn by show type 1801); a reached gift's click claims it once and marks it, still marked on reopening; an unreached gift's sends nothing.
    /// </summary>
    [Fact]
    public void TheActivityPagesReachedGiftClaimsOnceAndStaysMarked()
    {
        Game.EnterScene();
        Game.OpenActivityWindow();
        const string page = "PopUIRoot/NewActivityUI/ActivityPage(Clone)";
        Assert.True(Game.FramesUntil(() => Game.Find(page + "/GameObj8/Gift_5") != null, 100), "the page showed no five gifts");
        Assert.Equal("90", Game.Find(page + "/Label0").GetComponent<UILabel>().text);
        Assert.Equal("20 points", Game.Find(page + "/GameObj8/Gift_1/Label").GetComponent<UILabel>().text);
        // A gift's item shows only the parts of its show type (1801, none of them): no name under the icon.
        Assert.False(Game.Find(page + "/GameObj8/Gift_1").transform.Find("ItemName").gameObject.activeSelf, "the gift's item shows its name against its show type");
        Assert.NotNull(Game.Find(page + "/GameObj4/GameObj5#3"));
        Func<int, bool> marked = n => Game.Find(page + "/GameObj8/Gift_" + n).transform.Find("Mark").gameObject.activeSelf;
        int claims = ServerLog.Count("CG_CheckActivityNum");
        Game.Click(page + "/GameObj8/Gift_5");
        Game.Click(page + "/GameObj8/Gift_2");
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ActivityGift_2) % 100 == 1, 300), "the claim was not answered");
        Assert.Equal(claims + 1, ServerLog.Count("CG_CheckActivityNum"));
        Assert.True(marked(2), "the claimed gift shows no mark");
        Assert.False(marked(5), "the unreached gift shows a mark");
        UIManager.CloseUI(UIInfo.CommonItemTipPanel);
        Game.CloseActivityWindow();
        Game.OpenActivityWindow();
        Assert.True(Game.FramesUntil(() => Game.Find(page + "/GameObj8/Gift_2") != null && marked(2), 100), "the reopened page shows the claimed gift unmarked");
        Assert.False(marked(3), "the reopened page marks an unclaimed gift");
        Game.CloseActivityWindow();
    }

    /// <summary>
    /// The find tab's find-all button asks its confirm in words with the price of the stage shown: yuan bao on the
    /// high find (36027), bound money on the low find (36028); the treasure tab's double button likewise (2040466).
    /// </summary>
    [Fact]
    public void TheFindAllAndTreasureDoubleConfirmsReadInWords()
    {
        Game.EnterScene();
        GameObject window = Game.OpenActivityWindow();
        UICommonRightDiamondTabs tabs = ComponentFactory.Inst.GetComponentInChildren<UICommonRightDiamondTabs>(window);
        FindRewardPanel find = ShowTheFindTab(window, tabs);
        Game.Click(find.GetAttrList().m_lstUIButton[3].gameObject);
        Assert.Equal("Find all rewards for 20 yuan bao?", Game.Find(MessageText).GetComponent<UILabel>().text);
        Game.Click("MessageUIRoot/MessageBox/CancelButton");
        Game.Click(find.GetAttrList().m_lstUIButton[1].gameObject);
        Game.Click(find.GetAttrList().m_lstUIButton[3].gameObject);
        Assert.Equal("Find all rewards for 10 bound money?", Game.Find(MessageText).GetComponent<UILabel>().text);
        Game.Click("MessageUIRoot/MessageBox/CancelButton");
        Game.Click(find.GetAttrList().m_lstUIButton[0].gameObject);
        Game.Click(tabs.m_diamonTabs[2].gameObject);
        EternalTreasureUILogic treasure = null;
        Assert.True(Game.FramesUntil(() => (treasure = ComponentFactory.Inst.GetComponentInChildren<EternalTreasureUILogic>(window)) != null && treasure.gameObject.activeSelf, 100), "the treasure tab showed no page");
        Game.Click(treasure.GetAttrList().m_lstUIButton[0].gameObject);
        Assert.Equal("Pay yuan bao to double the treasure rewards?", Game.Find(MessageText).GetComponent<UILabel>().text);
        Game.Click("MessageUIRoot/MessageBox/CancelButton");
        Game.Click(tabs.m_diamonTabs[0].gameObject);
        Game.CloseActivityWindow();
    }

    /// <summary>
    /// The find tab's World Boss row's find leaves only its VIP time (mission data 161): the tab, refreshed by the find's
    /// success, still shows the list with the row, not its nothing-to-find view. With nothing left the tab shows that view; a
    /// refresh with the World Boss time back shows the list again.
    /// </summary>
    [Fact]
    public void TheFindTabStillListsARowWithOnlyItsVipTimeLeftAfterAFind()
    {
        Game.EnterScene();
        GameObject window = Game.OpenActivityWindow();
        UICommonRightDiamondTabs tabs = ComponentFactory.Inst.GetComponentInChildren<UICommonRightDiamondTabs>(window);
        FindRewardPanel find = ShowTheFindTab(window, tabs);
        AttributeList view = find.GetAttrList();
        Game.Click(ComponentFactory.Inst.GetComponentInChildren<FindReward>(find.gameObject).GetAttrList().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)161) == 2001, 300), "the find was not answered");
        Assert.False(Game.FramesUntil(() => view.m_lstGameObj[2].activeSelf, 30), "the tab shows nothing to find while the VIP time is left");
        Assert.True(view.m_lstGameObj[3].activeSelf && Game.Find("PopUIRoot/NewActivityUI/FindRewardPanel(Clone)/GameObj0/0") != null, "the row left the list");
        // The rest of the find ranges (161-190, 751-780) hold other tests' mission data (the XiLian tests' 178): cleared
        // while the tab has nothing to find, then put back.
        var missions = GameManager.gameManager.MissionManager.Missions;
        var others = Enumerable.Range(162, 29).Concat(Enumerable.Range(752, 29)).ToDictionary(i => i, i => missions.GetMissionDataById((EMissionDataId)i));
        try
        {
            foreach (int i in others.Keys)
                missions.SetMissionDataById((EMissionDataId)i, 0);
            Game.ChatLine("findnone", Game.WorldChannel);
            Assert.True(Game.FramesUntil(() => missions.GetMissionDataById((EMissionDataId)161) == 0, 300), "the VIP time stayed");
            Game.Click(tabs.m_diamonTabs[0].gameObject);
            Game.Click(tabs.m_diamonTabs[1].gameObject);
            Assert.True(Game.FramesUntil(() => view.m_lstGameObj[2].activeSelf && !view.m_lstGameObj[3].activeSelf, 100), "the tab with nothing to find shows no such view");
            Game.ChatLine("findboss", Game.WorldChannel);
            Assert.True(Game.FramesUntil(() => missions.GetMissionDataById((EMissionDataId)751) == 2001, 300), "the entering state did not come back");
            Assert.True(Game.FramesUntil(() => view.m_lstGameObj[3].activeSelf && !view.m_lstGameObj[2].activeSelf, 30), "the refreshed list stays hidden behind the nothing-to-find view");
        }
        finally
        {
            foreach (var kept in others)
                missions.SetMissionDataById((EMissionDataId)kept.Key, kept.Value);
            Game.CloseActivityWindow();
        }
    }

    // The activity window's find tab (its second), clicked, shows its page.
    private static FindRewardPanel ShowTheFindTab(GameObject window, UICommonRightDiamondTabs tabs)
    {
        Game.Click(tabs.m_diamonTabs[1].gameObject);
        FindRewardPanel find = null;
        Assert.True(Game.FramesUntil(() => (find = ComponentFactory.Inst.GetComponentInChildren<FindRewardPanel>(window)) != null && find.gameObject.activeSelf, 100), "the find tab showed no page");
        return find;
    }

    private const string MessageText = "MessageUIRoot/MessageBox/Content/Text";

    [Fact]
    public void EggActivityTriggerArrivesThePanelsAskShowsTheEggsAndASmashMarksTheEgg()
    {
        Game.EnterScene();
        ServerConfig config = GameManager.gameManager.ServerCfg;
        ActivityZaDanData eggs = GameManager.gameManager.PlayerDataPool.ActivityZaDanData;
        Assert.True(Game.FramesUntil(() => config.ActivityEggActivityId == 31001, 300), "the egg activity's trigger did not arrive");
        Assert.Equal(1, config.ActivityEggParam);
        Assert.Equal(1, config.ActivityEggWorldLevel);

        // The activity menu's egg item opens its window by the row's UI id (ActivityMenuItem.ItemBtnOnClick);
        // the window asks for the eggs as it wakes and lays them out.
        const string item = "BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Top/ActivityMenuRoot/GameObj0/ZaDanBtn";
        Assert.True(Game.FramesUntil(() => Game.Find(item) != null, 300), "the activity menu showed no egg item");
        // Its countdown reads the days left to the configured end (not an overflowed "24855d").
        AssertDaysLeft(item, config.ActivityEggEndTime);
        Game.Click(item);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(ActivityZaDanUI) && eggs.EggData.EggList.Count == 3, 300), "the egg window or its eggs did not arrive");
        AttributeList window = ComponentFactory.Inst.GetComponent<ActivityZaDanUILogic>(UIManager.GetUIByUIInfo(ActivityZaDanUI)).GetAttrList();
        Assert.Equal(3, eggs.GetEggRemianCount());
        Assert.Equal(0, eggs.EggData.DrawTimes);
        Assert.Equal("Other", eggs.EggRecordData.RecordList[0].UserName);
        // Its labels show their texts, not the dictionary ids.
        Assert.Equal("Each smash costs 20", window.m_lstLabel[4].text);
        Assert.Equal("No free refresh left today", window.m_lstLabel[1].text);
        // The prize button's tip (837) shows the prize of the egg config's show row.
        Game.Click(window.m_lstUIButton[4].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(837), 100), "the prize tip did not open");
        Assert.Equal(1, UIManager.GetUIByUIInfo(837).GetComponent<AttributeList>().m_lstGameObj[0].transform.childCount);
        UIManager.CloseUI(837);
        GameObject egg = window.m_lstGameObj[3].transform.GetChild(0).gameObject;
        AttributeList card = ComponentFactory.Inst.GetComponent<ActivityZaDanInfo>(egg).GetAttrList();

        // Smash egg 0: its click asks once for a confirmation, whose OK sends the smash; the egg's card
        // then shows it broken.
        Game.Click(egg);
        Game.Click("MessageUIRoot/MessageBox/OKButton");
        Assert.True(Game.FramesUntil(() => eggs.GetEggRemianCount() == 2, 300), "the smashed egg was not marked");
        Assert.Equal(1, eggs.GetWELTATROEggUnitByIndex(0).State);
        Assert.Equal(20001, eggs.GetWELTATROEggUnitByIndex(0).ItemId);
        Assert.Equal(1, eggs.EggData.DrawTimes);
        Assert.True(card.m_lstGameObj[1].activeSelf);
        Assert.False(card.m_lstGameObj[0].activeSelf);
        // Smash the silver egg (5): it is marked broken, with its quality.
        Game.Click(window.m_lstGameObj[3].transform.Find("5").gameObject);
        Game.Click("MessageUIRoot/MessageBox/OKButton");
        Assert.True(Game.FramesUntil(() => eggs.GetWELTATROEggUnitByIndex(5).State == 1, 300), "the silver egg was not marked");
        Assert.Equal(2, eggs.GetWELTATROEggUnitByIndex(5).Quality);
        Assert.Equal(3, eggs.EggData.EggList.Count);
        Game.Click(window.m_lstUIButton[0].gameObject);
        Assert.False(Game.IsOpen(ActivityZaDanUI));
    }

    /// <summary>
    /// The egg window lists its smash-count reward (SYHZaDanPingGuoNumReward row 1: 10 smashes, Spirit Stone x5) with its
    /// progress in words and its item, not reached yet: it showed no reward row while that table was missing.
    /// </summary>
    [Fact]
    public void TheEggWindowListsItsSmashCountRewardWithItsProgress()
    {
        AttributeList window = OpenEggWindow();
        ActivityZaDanData eggs = GameManager.gameManager.PlayerDataPool.ActivityZaDanData;
        Transform awards = window.m_lstGameObj[9].transform;
        Assert.Equal(1, Enumerable.Range(0, awards.childCount).Count(i => awards.GetChild(i).gameObject.activeSelf));
        AttributeList reward = ComponentFactory.Inst.GetComponent<ActivityZaDanAward>(awards.GetChild(0).gameObject).GetAttrList();
        Assert.Equal("Eggs smashed: " + eggs.EggData.DrawTimes + "/10", reward.m_lstLabel[0].text);
        Assert.Equal(20001, ComponentFactory.Inst.GetComponent<UIItemCtrl>(reward.m_lstGameObj[1].transform.GetChild(0).gameObject).Item.ItemId);
        Assert.True(reward.m_lstGameObj[3].activeSelf, "the unreached reward shows no not-reached mark");
        Assert.False(reward.m_lstUIButton[0].gameObject.activeSelf, "the unreached reward shows its claim button");
        Game.Click(window.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(ActivityZaDanUI), 100), "the close button left the egg window open");
    }

    /// <summary>
    /// The egg window's smash-all reaches its smash-count reward (the stand-in's tenth smash); the reward row's claim button
    /// claims it for the egg activity and the row shows it claimed. The claim sent the apple's activity id (0) and action 3.
    /// </summary>
    [Fact]
    public void TheEggWindowsReachedRewardRowClaimsItForTheEggActivity()
    {
        AttributeList window = OpenEggWindow();
        AttributeList reward = ComponentFactory.Inst.GetComponent<ActivityZaDanAward>(window.m_lstGameObj[9].transform.GetChild(0).gameObject).GetAttrList();
        Game.Click(window.m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => reward.m_lstUIButton[0].gameObject.activeSelf, 300), "the reached reward shows no claim button");
        Game.Click(reward.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => reward.m_lstGameObj[4].activeSelf, 300), "the claimed reward shows no claimed mark");
        Assert.False(reward.m_lstUIButton[0].gameObject.activeSelf, "the claimed reward still shows its claim button");
        Game.Click(window.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(ActivityZaDanUI), 100), "the close button left the egg window open");
    }

    /// <summary>Opens the egg window by the activity menu's egg item and waits for its eggs; returns the window's parts.</summary>
    private static AttributeList OpenEggWindow()
    {
        Game.EnterScene();
        const string item = "BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Top/ActivityMenuRoot/GameObj0/ZaDanBtn";
        Assert.True(Game.FramesUntil(() => Game.Find(item) != null, 300), "the activity menu showed no egg item");
        Game.Click(item);
        ActivityZaDanData eggs = GameManager.gameManager.PlayerDataPool.ActivityZaDanData;
        Assert.True(Game.FramesUntil(() => Game.IsOpen(ActivityZaDanUI) && eggs.EggData.EggList.Count == 3, 300), "the egg window or its eggs did not arrive");
        return ComponentFactory.Inst.GetComponent<ActivityZaDanUILogic>(UIManager.GetUIByUIInfo(ActivityZaDanUI)).GetAttrList();
    }

    [Fact]
    public void ThePrayerWindowDrawsOnceForItsConfiguredActivity()
    {
        Game.EnterScene();
        ServerConfig config = GameManager.gameManager.ServerCfg;
        Assert.True(Game.FramesUntil(() => config.ActivityPrayActivityId == 31003, 300), "the prayer activity's trigger did not arrive");
        Assert.Equal(3103, config.ActivityPrayBaseId);

        // The activity menu's prayer item opens the prayer window (806), which asks for its activity's
        // record on opening; its one-draw button (the cost item of the ActivityPray row is in the bag)
        // draws, and the drawn item comes back in the record.
        Assert.True(Game.FramesUntil(() => Game.Find(PrayItem) != null, 300), "the activity menu showed no prayer item");
        AssertDaysLeft(PrayItem, config.ActivityPrayEndTime);
        Game.Click(PrayItem);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(ActivityPrayUI), 100), "the prayer window did not open");
        ActivityPrayData pray = GameManager.gameManager.PlayerDataPool.ActivityPrayData;
        Assert.True(Game.FramesUntil(() => pray.RecordData.ActivityId == 31003, 300), "no record of the configured prayer activity");
        AttributeList window = UIManager.GetUIByUIInfo(ActivityPrayUI).GetComponent<AttributeList>();
        Assert.Equal("Pray once", window.m_lstLabel[4].text);
        Assert.Equal("Pray 10 times", window.m_lstLabel[5].text);
        // The larger draw shows its count (VIPLimit 35) and, below its VIP level, refuses with a tip.
        Assert.Equal("Pray 50 times", window.m_lstLabel[7].text);
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        Game.Click(window.m_lstUIButton[6].gameObject);
        Assert.Equal("Your VIP level is too low for this draw", tips.DequeueTips().Message);
        Game.Click(window.m_lstUIButton[2].gameObject);
        Assert.True(Game.FramesUntil(() => pray.RecordData.RecordList.Count == 1, 300), "the draw brought nothing back");
        Assert.Equal(20001, pray.RecordData.RecordList[0].ItemId);
        // The drawn item comes into the chat bar as a line naming it (text 2214), not as the text's id.
        Transform bar = Game.Find("BaseUIRoot/NewMainUI/GameObj4/ChatUI/GameObj14").transform;
        Assert.True(Game.FramesUntil(() => bar.GetComponentsInChildren<UILabel>().Any(l => l.text.Contains("You got ") && l.text.Contains("Spirit Stone")), 100), "the chat bar shows no line for the drawn item");
        // The help button shows the prayer's odds under its title (ActivityPray's ProbailityDisplay, text 30211013).
        Game.Click(window.m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.HelpTipsUI), 100), "the help button opened no help");
        Assert.Equal("Prayer Odds", Game.Find("TipUIRoot/HelpTipsUI/Label0").GetComponent<UILabel>().text);
        Assert.StartsWith("Each prayer draws one reward", Game.Find("TipUIRoot/HelpTipsUI/Label1").GetComponent<UILabel>().text);
        UIManager.CloseUI(UIInfo.HelpTipsUI);
        // The ten draw opens the draw's result panel, which offers the ten draw under the same label.
        Game.Click(window.m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.UI_WINDOW_ACTIVITY_PRAY_SHOW), 100), "the result panel did not open");
        Assert.Equal("Pray 10 times", UIManager.GetUIByUIInfo(EUIID.UI_WINDOW_ACTIVITY_PRAY_SHOW).GetComponent<AttributeList>().m_lstLabel[2].text);
        UIManager.CloseUI(EUIID.UI_WINDOW_ACTIVITY_PRAY_SHOW);
        // At VIP 1 the larger draw opens the result panel with the score of its 50 items (PrayScore 1 each), not of ten.
        PlayerData pool = GameManager.gameManager.PlayerDataPool;
        int vip = pool.VipLvl;
        pool.VipLvl = 1;
        Assert.True(Game.FramesUntil(() => Game.IsOpen(ActivityPrayUI), 100), "the prayer window did not come back");
        Game.Click(UIManager.GetUIByUIInfo(ActivityPrayUI).GetComponent<AttributeList>().m_lstUIButton[6].gameObject);
        pool.VipLvl = vip;
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.UI_WINDOW_ACTIVITY_PRAY_SHOW), 100), "the larger draw's result panel did not open");
        Assert.Equal("50", UIManager.GetUIByUIInfo(EUIID.UI_WINDOW_ACTIVITY_PRAY_SHOW).GetComponent<AttributeList>().m_lstLabel[0].text);
        UIManager.CloseUI(EUIID.UI_WINDOW_ACTIVITY_PRAY_SHOW);
        UIManager.CloseUI(ActivityPrayUI);
    }

    [Fact]
    public void ThePrayerShopsTitleLeadsBackToThePrayerWindowWhoseDrawSendsOnce()
    {
        Game.EnterScene();
        // The prayer window's shop button opens its shop (808) over it; the shop's title closes the shop
        // and the prayer window comes back (opened anew: one draw click sends one draw).
        Assert.True(Game.FramesUntil(() => Game.Find(PrayItem) != null, 300), "the activity menu showed no prayer item");
        Game.Click(PrayItem);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(ActivityPrayUI), 100), "the prayer window did not open");
        Game.Click("PopUIRoot/ActivityPrayUI/Button4");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(ActivityPrayShopUI), 100), "the shop did not open");
        // It lists its Spirit Stone (ActivityPrayShop row 1, 5 exchanges); the exchange's answer counts one off.
        AttributeList good = Game.Find("PopUIRoot/ActivityPrayShopTip/GameObj1/GameObj2").GetComponent<AttributeList>();
        Assert.Equal("Exchanges left: 5", good.m_lstLabel[1].text);
        Game.Click(good.m_lstGameObj[0]);
        Assert.True(Game.FramesUntil(() => good.m_lstLabel[1].text == "Exchanges left: 4", 100), "the exchange was not answered");
        int asks = ServerLog.Count("CG_ActivityPray_Ask");
        Game.Click("PopUIRoot/ActivityPrayShopTip/GameObj3/GameObj2");
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(ActivityPrayShopUI) && Game.IsOpen(ActivityPrayUI), 100), "the shop's title did not lead back to the prayer window");
        Assert.True(Game.FramesUntil(() => ServerLog.Count("CG_ActivityPray_Ask") == asks + 1, 100), "the prayer window came back without its record ask");
        Game.Click("PopUIRoot/ActivityPrayUI/Button2");
        Game.FramesUntil(() => false, 30);
        Assert.Equal(asks + 2, ServerLog.Count("CG_ActivityPray_Ask"));
        UIManager.CloseUI(ActivityPrayUI);
    }

    /// <summary>
    /// The prayer's result panel: its skip option, turned on while the ten draw's items are still being revealed, shows the
    /// next ten draw's items at once, and only those ten (the running reveal went on adding slots from the new list).
    /// </summary>
    [Fact]
    public void ThePrayerResultsSkipOptionDuringARevealShowsTheNextTenOnce()
    {
        Game.EnterScene();
        Assert.True(Game.FramesUntil(() => Game.Find(PrayItem) != null, 300), "the activity menu showed no prayer item");
        Game.Click(PrayItem);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(ActivityPrayUI), 100), "the prayer window did not open");
        Game.Click(UIManager.GetUIByUIInfo(ActivityPrayUI).GetComponent<AttributeList>().m_lstUIButton[3].gameObject);
        if (Game.Find("MessageUIRoot/MessageBox/OKButton") != null)
        {
            Game.Click("MessageUIRoot/MessageBox/OKButton");
        }
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.UI_WINDOW_ACTIVITY_PRAY_SHOW), 100), "the result panel did not open");
        AttributeList panel = UIManager.GetUIByUIInfo(EUIID.UI_WINDOW_ACTIVITY_PRAY_SHOW).GetComponent<AttributeList>();
        Transform grid = panel.m_lstGameObj[0].transform;
        Func<int> shown = () => Enumerable.Range(0, grid.childCount).Count(i => grid.GetChild(i).gameObject.activeSelf);
        Game.Click(panel.m_lstUIButton[5].gameObject);
        Assert.True(shown() < 10, "the first ten were all shown before the skip option was on");
        int answers = ServerLog.Printed("send GC_ActivityPray_Ret");
        Game.Click(panel.m_lstUIButton[1].gameObject);
        if (Game.Find("MessageUIRoot/MessageBox/OKButton") != null)
        {
            Game.Click("MessageUIRoot/MessageBox/OKButton");
        }
        Assert.True(Game.FramesUntil(() => ServerLog.Printed("send GC_ActivityPray_Ret") > answers, 100), "the ten draw again was not answered");
        Assert.False(Game.FramesUntil(() => shown() > 10, 90), "the old reveal went on adding items after the skipped result");
        Assert.Equal(10, shown());
        UIManager.CloseUI(EUIID.UI_WINDOW_ACTIVITY_PRAY_SHOW);
        UIManager.CloseUI(ActivityPrayUI);
    }

    private const int ActivityPrayShopUI = 808;
    private const int ActivityPrayUI = 806;
    private const string PrayItem = "BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Top/ActivityMenuRoot/GameObj0/PrayBtn";

    // A menu item's countdown label (GameObj1) shows whole days left until the end, e.g. "2938d".
    private static void AssertDaysLeft(string item, DateTime end)
    {
        UILabel label = Game.Find(item + "/GameObj1").GetComponent<UILabel>();
        Assert.True(Game.FramesUntil(() => label.text.EndsWith("d"), 100), "the countdown showed no days");
        double left = (end - ServerTimeHelper.GetCurDateTime()).TotalDays;
        Assert.InRange(int.Parse(label.text.TrimEnd('d')), left - 1, left);
    }

    [Fact]
    public void TheLuckyRollWindowShowsItsWheelAndItsOneDrawSpinsIt()
    {
        Game.EnterScene();
        // The activity menu lists the lucky roll (2002) within the configuration's lucky roll times; its item opens
        // the lucky roll window (650), whose wheel shows the items that came on entering.
        const string item = "BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Top/ActivityMenuRoot/GameObj0/LuckyRollBtn";
        Assert.True(Game.FramesUntil(() => Game.Find(item) != null, 300), "the activity menu showed no lucky roll item");
        Game.Click(item);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(LuckyRollUI), 100), "the lucky roll window did not open");
        AttributeList window = UIManager.GetUIByUIInfo(LuckyRollUI).GetComponent<AttributeList>();
        Assert.Equal(20001, ComponentFactory.Inst.GetComponent<UIItemCtrl>(window.m_lstGameObj[0]).Item.ItemId);
        int tickets = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102000001);
        Assert.Equal(tickets + "/1", window.m_lstLabel[4].text);
        Assert.Equal("Draw 10 times", window.m_lstLabel[10].text);
        // The ten and larger draws' counts read the draw counts their buttons show.
        Assert.Equal(tickets + "/10", window.m_lstLabel[5].text);
        Assert.Equal("Draw 50 times", window.m_lstLabel[11].text);
        Assert.Equal(tickets + "/50", window.m_lstLabel[9].text);
        // Its free-draw button opens the daily tip (651): the free ticket's row (LuckyRollDailyMissions 2) claims and shows claimed.
        Game.Click("PopUIRoot/LuckyRollPanelNew/Button6");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(651), 100), "the free-draw tip did not open");
        AttributeList free = Game.Find("TipUIRoot/LuckyRollActivityTip/GameObj1/GameObj2#2").GetComponent<AttributeList>();
        Assert.Equal("A free ticket every day", free.m_lstLabel[0].text);
        // The vitality row (LuckyRollDailyMissions 1: 50 of today's 90 points reached) claims itself (BuyNum 1, bit 1 of
        // mission data 79), not the free ticket's row.
        AttributeList vitality = Game.Find("TipUIRoot/LuckyRollActivityTip/GameObj1/GameObj2").GetComponent<AttributeList>();
        Assert.Equal("Reach [34BA45]90[-]/50 vitality today", vitality.m_lstLabel[0].text);
        Game.Click(vitality.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => vitality.m_lstGameObj[1].activeSelf && !vitality.m_lstUIButton[0].gameObject.activeSelf, 100), "the vitality row was not claimed");
        Assert.True(free.m_lstUIButton[0].gameObject.activeSelf, "the vitality row's claim marked the free ticket's row claimed");
        Game.Click(free.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => free.m_lstGameObj[1].activeSelf && !free.m_lstUIButton[0].gameObject.activeSelf, 100), "the free ticket was not claimed");
        UIManager.CloseUI(651);
        // The help button shows the wheel's rules under their title (texts 139010, 139009).
        Game.Click(window.m_lstUIButton[9].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.HelpTipsUI), 100), "the help button opened no help");
        Assert.Equal("Lucky Roll Rules", Game.Find("TipUIRoot/HelpTipsUI/Label0").GetComponent<UILabel>().text);
        Assert.StartsWith("Each draw uses a ticket", Game.Find("TipUIRoot/HelpTipsUI/Label1").GetComponent<UILabel>().text);
        UIManager.CloseUI(UIInfo.HelpTipsUI);
        // The one draw (a ticket, item 102000001, is in the bag) asks the server; its answer starts the wheel, which
        // hides the draw button while it turns and shows it again when it stops.
        Game.Click(window.m_lstUIButton[4].gameObject);
        Assert.True(Game.FramesUntil(() => !window.m_lstGameObj[16].activeSelf, 300), "the draw's answer did not start the wheel");
        Assert.True(Game.FramesUntil(() => window.m_lstGameObj[16].activeSelf, 300), "the wheel did not stop");
        // Once it has stopped, a click on the wheel's mask (button 11) leaves the prize's lit slot alone: no second lighting.
        GameObject lit = Enumerable.Range(24, 8).Select(i => window.m_lstGameObj[i].transform).Single(slot => slot.childCount == 1).GetChild(0).gameObject;
        Game.Click(window.m_lstUIButton[11].gameObject);
        Assert.True(lit != null && lit.transform.parent != null, "the mask click after the stop lit the prize's slot again (its highlight was rebuilt)");
        // The ten draw (short of tickets, it first asks to pay for the rest) turns the wheel and then shows
        // the ten items in the result panel (509), which offers the ten draw again.
        Game.Click(window.m_lstUIButton[5].gameObject);
        if (Game.Find("MessageUIRoot/MessageBox/OKButton") != null)
        {
            Game.Click("MessageUIRoot/MessageBox/OKButton");
        }
        Assert.True(Game.FramesUntil(() => Game.IsOpen(509), 600), "the ten draw showed no result panel");
        Transform shown = Game.Find("PopUIRoot/LuckyRollShowPanel/GameObj0").transform;
        Assert.True(Game.FramesUntil(() => shown.childCount == 10, 100), "the result panel did not show the ten items");
        Assert.Equal("Draw 10 times", Game.Find("PopUIRoot/LuckyRollShowPanel/Label1").GetComponent<UILabel>().text);
        // Its ten draw again asks again (CG_TimeLimitActivity_Ask SelectIndex 2); the answer's ten items refill the open
        // panel (the handler finds it by its name, LuckyRollShowPanel, under 12004), which shows them one by one.
        Assert.Same(UIManager.GetUIByUIInfo(509), UIManager.GetUIByUIInfo(UIConfig.UIInfo_LuckyRollShowPanel));
        Assert.False(Game.IsOpen(LuckyRollUI), "the lucky roll window stayed open under the result panel");
        Game.Click(UIManager.GetUIByUIInfo(509).GetComponent<AttributeList>().m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => shown.childCount < 10, 100), "the ten draw again brought no new results");
        Assert.True(Game.FramesUntil(() => shown.childCount == 10, 100), "the result panel did not show the ten new items");
        Assert.True(Game.IsOpen(509), "the ten draw again closed the result panel");
        // Its OK button closes it (EUIModuleAll.UIFestivalActivity, 509) and the lucky roll window comes back.
        Game.Click(UIManager.GetUIByUIInfo(509).GetComponent<AttributeList>().m_lstUIButton[2].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(509) && Game.IsOpen(LuckyRollUI), 100), "the OK button left the result panel open");
        UIManager.CloseUI(LuckyRollUI);
    }

    /// <summary>The lucky roll window opens (EUI_LuoShenJiangShiMain) as the window its close button closes (650): the button closes it, also on a second opening.</summary>
    [Fact]
    public void TheLuckyRollWindowsCloseButtonClosesItAgainAndAgain()
    {
        Game.EnterScene();
        const string item = "BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Top/ActivityMenuRoot/GameObj0/LuckyRollBtn";
        for (int i = 0; i < 2; i++)
        {
            Assert.True(Game.FramesUntil(() => Game.Find(item) != null, 300), "the activity menu showed no lucky roll item");
            Game.Click(item);
            Assert.True(Game.FramesUntil(() => Game.IsOpen(LuckyRollUI), 100), "the lucky roll window did not open");
            Game.Click("PopUIRoot/LuckyRollPanelNew/Button0");
            Assert.True(Game.FramesUntil(() => !Game.IsOpen(LuckyRollUI) && Game.Find("PopUIRoot/LuckyRollPanelNew") == null, 100), "the close button left the lucky roll window open");
        }
    }

    private const int LuckyRollUI = 650;

    /// <summary>
    /// Then a red bag arrives (a chat line "redbag": the server's red bag list, today's slot 0 unclaimed); the main chat's red
    /// bag button opens its tip (TipAcRedBag, 1001), whose claim button asks for the bag (CG_GetRedPackage) and shows the
    /// item the answer gives; the claimed bag's button goes. The bag is the day's one (TianCiHongFuBase MaxNum 1), so
    /// the red bag window, checked first, shows no next time after it. A second bag opens the tip again (kept on closing),
    /// whose claim sends one CG_GetRedPackage a click.
    /// </summary>
    [Fact]
    public void TheRedBagWindowShowsTheConfiguredDatesAndABagsTipClaimsIt()
    {
        Game.EnterScene();
        // The activity menu lists the red bag (the configuration's TianCiHongFu* fields: activity 1500, type 1, from today
        // to 2035-12-31); its item opens the red bag window (1002), which shows the event's days (its last one before the
        // end) and the next red bag time of today's TianCiHongFuBase row (type 1, day 1: 11), 20:00.
        const string item = "BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Top/ActivityMenuRoot/GameObj0/RedBagBtn";
        Assert.True(Game.FramesUntil(() => Game.Find(item) != null, 300), "the activity menu showed no red bag item");
        AssertDaysLeft(item, GameManager.gameManager.ServerCfg.AcRedBagEnd);
        Game.Click(item);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.AcRedBagRoot), 100), "the red bag window did not open");
        AttributeList window = UIManager.GetUIByUIInfo(UIInfo.AcRedBagRoot).GetComponent<AttributeList>();
        DateTime start = GameManager.gameManager.ServerCfg.AcRedBagStart;
        Assert.Equal("Event dates: " + start.Month + "/" + start.Day + " - 12/30", window.m_lstLabel[1].text);
        Assert.Equal("Next red bag at 20:00", window.m_lstLabel[2].text);
        Assert.True(window.m_lstGameObj[0].activeSelf, "the next red bag time's title is hidden");
        Game.Click(window.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.AcRedBagRoot), 100), "the close button left the red bag window open");

        Game.ChatLine("redbag", Game.WorldChannel);
        const string bagButton = "BaseUIRoot/NewMainUI/GameObj4/ChatUI/GameObj29/GameObj30/GameObj0/GameObj1/Button0";
        Assert.True(Game.FramesUntil(() => Game.Find(bagButton) != null, 100), "the main chat showed no red bag button");
        Game.Click(bagButton);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.AcRedBagTipRoot), 100), "the red bag button opened no tip");
        AttributeList tip = UIManager.GetUIByUIInfo(UIInfo.AcRedBagTipRoot).GetComponent<AttributeList>();
        Assert.True(tip.m_lstGameObj[0].activeInHierarchy, "the tip did not show the unclaimed bag");
        Assert.False(tip.m_lstGameObj[1].activeSelf, "the tip showed a got item before the claim");
        Game.Click(tip.m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => tip.m_lstGameObj[1].activeSelf, 100), "the claim showed no got item");
        Assert.False(tip.m_lstGameObj[0].activeSelf, "the claimed bag still shows its claim button");
        UIItemCtrl got = ComponentFactory.Inst.GetComponent<UIItemCtrl>(tip.m_lstGameObj[1]);
        Assert.Equal(20001, got.Item.ItemId);
        Assert.Equal("2", got.m_ItemCount.text);
        Assert.True(Game.FramesUntil(() => Game.Find(bagButton) == null, 100), "the claimed bag's button stayed in the main chat");
        Game.Click(tip.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.AcRedBagTipRoot), 100), "the close button left the red bag tip open");

        // A second bag opens the same tip (kept on closing) again: one click of its claim sends one claim.
        Game.ChatLine("redbag", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => Game.Find(bagButton) != null, 100), "the main chat showed no second red bag button");
        Game.Click(bagButton);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.AcRedBagTipRoot), 100), "the second red bag button opened no tip");
        int claims = ServerLog.Count("CG_GetRedPackage");
        Game.Click(tip.m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => tip.m_lstGameObj[1].activeSelf, 100), "the second claim showed no got item");
        Program.RunFrames(30);
        Assert.Equal(claims + 1, ServerLog.Count("CG_GetRedPackage"));
        Game.Click(tip.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.AcRedBagTipRoot), 100), "the close button left the second red bag tip open");
    }

    /// <summary>
    /// A lucky bag draw's answer (a chat line "fudai") opens the draw's result panel (1093), which reveals its prize, Spirit
    /// Stone, though the prize has no lucky-bag item row (its reveal ran past the shorter rate list and stopped).
    /// </summary>
    [Fact]
    public void TheLuckyBagResultPanelRevealsAPrizeWithNoLuckyBagItemRow()
    {
        Game.EnterScene();
        Game.ChatLine("fudai", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.FuDaiShowPanel), 100), "the draw's answer opened no result panel");
        GameObject panel = UIManager.GetUIByUIInfo(UIInfo.FuDaiShowPanel);
        Func<TreasureShowItem> prize = () => ComponentFactory.Inst.GetComponentInChildren<TreasureShowItem>(panel);
        Assert.True(Game.FramesUntil(() => prize() != null && ComponentFactory.Inst.GetComponent<UIItemCtrl>(prize().gameObject)?.Item?.ItemId == 20001, 100), "the result panel did not reveal the prize");
        UIManager.CloseUI(UIInfo.FuDaiShowPanel);
    }

    /// <summary>
    /// The activity window's treasure tab (EternalTreasureUILogic) lists its goals (Public/EternalTreasure.txt), each row
    /// (TargetItemLogic) with its name and progress; the refine row's go button opens the equipment window (1257) on its
    /// refine page.
    /// </summary>
    [Fact]
    public void TheTreasureTabsRefineGoalOpensTheEquipmentWindowsRefinePage()
    {
        Game.EnterScene();
        GameObject window = Game.OpenActivityWindow();
        Game.Click(ComponentFactory.Inst.GetComponentInChildren<UICommonRightDiamondTabs>(window).m_diamonTabs[2].gameObject);
        EternalTreasureUILogic treasure = null;
        Assert.True(Game.FramesUntil(() => (treasure = ComponentFactory.Inst.GetComponentInChildren<EternalTreasureUILogic>(window)) != null && treasure.gameObject.activeSelf, 100), "the treasure tab showed no page");
        var rows = ComponentFactory.Inst.GetComponentsInChildren<TargetItemLogic>(treasure.GetAttrList().m_lstGameObj[1]).FindAll(r => r.gameObject.activeSelf);
        Assert.Equal(new[] { "Refine", "Star Soul", "Recharge" }, rows.ConvertAll(r => r.GetAttrList().m_lstLabel[2].text).ToArray());
        Assert.Equal("Refine equipment (0/1)", rows[0].GetAttrList().m_lstLabel[0].text);
        Game.Click(rows[0].GetAttrList().m_lstUIButton[0].gameObject);
        GameObject equip = null;
        Assert.True(Game.FramesUntil(() => (equip = UIManager.GetUIByUIInfo(UIInfo.RefreTreasurePanel)) != null && ComponentFactory.Inst.GetComponentsInChildren<EquipXiLianPanel>(equip).Exists(p => p.gameObject.activeSelf), 100), "the refine goal did not show the refine page");
        UIManager.CloseUI(UIInfo.RefreTreasurePanel);
        Game.CloseActivityWindow();
    }
}
