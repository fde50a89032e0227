using System;
using Garrevex;
using UnityEngine;
using Xunit;

// Job 23 as the activity items send their requests (the same message and fields), answered by
// tests/data/jobs.script and applied by the game's handlers and windows.
public class Job23PvpTests
{
    [Fact]
    public void TheLadderActivitysAnswerOpensTheLadderWindowWhoseMatchButtonAsksForAMatch()
    {
        Game.EnterScene();
        // The activity window (the activity menu's activity button) lists the ladder among the daily activities; the go button of its item
        // asks for the ladder data (ActivityItem, LadderType 1), whose answer opens the ladder window.
        ActivityItem ladder = Game.ActivityRow(49);
        Game.Click(ladder.GetAttrList().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.LadderMatchUI), 300), "the ladder window did not open");
        AttributeList match = MatchPage();
        Assert.Equal("6", match.m_lstGameObj[1].GetComponent<UILabel>().text);
        Assert.Equal("1520/2000", match.m_lstGameObj[18].GetComponent<UILabel>().text);

        // Its mission button opens the ladder missions (353) as a tip over the window, which stays open.
        Game.Click(match.m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(LadderMissionTipUI), 100), "the ladder missions did not open");
        Assert.True(Game.IsOpen(UIInfo.LadderMatchUI), "the ladder missions closed the ladder window");
        // It lists the ladder data's two missions, each row with its progress.
        var rows = ComponentFactory.Inst.GetComponentsInChildren<LadderMissionItem>(UIManager.GetUIByUIInfo(LadderMissionTipUI));
        Assert.Equal(new[] { "4/5", "6/10" }, rows.ConvertAll(r => r.GetAttrList().m_lstGameObj[4].GetComponent<UILabel>().text).ToArray());
        UIManager.CloseUI(LadderMissionTipUI);

        // The ladder window's rank button opens the rank window on the ladder board (24).
        Game.Click(match.m_lstUIButton[2].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.RankPanel), 100), "the rank window did not open");
        AttributeList rank = UIManager.GetUIByUIInfo(UIInfo.RankPanel).GetComponent<AttributeList>();
        Assert.True(Game.FramesUntil(() => rank.m_lstGameObj[12].GetComponent<UILabel>().text == "Ladder", 300), "the rank window shows no ladder board");
        // Its first row is viewed: the answer shows that player's combat power.
        CombatShow power = ComponentFactory.Inst.GetComponentsInChildren<CombatShow>(UIManager.GetUIByUIInfo(UIInfo.RankPanel), true)[0];
        Assert.True(Game.FramesUntil(() => power.Combat == 12345, 300), "the viewed player's combat power is not shown");
        UIManager.CloseUI(UIInfo.RankPanel);
        // Its closing brings back the ladder window (the reopen stack), whose match button, clicked
        // once, sends one ask. Matching is open Monday 21:00-22:00 by the server's clock.
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.LadderMatchUI), 100), "the ladder window did not come back");
        match = MatchPage();
        // Out of the ladder's hours (a Tuesday night by the server's clock) its buy-count button tells so.
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        Program.RunFrames(5);
        Assert.True(ClickAtServerTime(match.m_lstUIButton[4].gameObject, new DateTime(2026, 1, 6, 2, 0, 0)));
        Assert.Equal("The ladder is not open now", tips.DequeueTips().Message);
        int asks = ServerLog.Count("CG_ApplySoloMatch");
        Program.RunFrames(5);
        Assert.True(ClickAtServerTime(match.m_lstUIButton[3].gameObject, new DateTime(2026, 1, 5, 21, 30, 0)));
        Assert.Equal(asks + 1, ServerLog.Count("CG_ApplySoloMatch"));
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.LadderGuestSession == "ladder-1", 300), "no match answer arrived");
        Assert.True(match.m_lstGameObj[28].activeSelf);
        // While it matches, the match button (its object 27) is hidden: a second click asks no second match.
        Assert.False(match.m_lstUIButton[3].gameObject.activeInHierarchy, "the match button still shows while matching");
        Assert.False(UICamera.Click(match.m_lstUIButton[3].gameObject));
        Assert.Equal(asks + 1, ServerLog.Count("CG_ApplySoloMatch"));
        // The match is then found and the fight's first round is won: the round result panel shows
        // it over the ladder window, then closes itself (the match is not yet decided).
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.UI_TianTi_Small_Result), 300), "the round result panel did not open");
        Assert.Equal("Win", UIManager.GetUIByUIInfo(EUIID.UI_TianTi_Small_Result).GetComponent<AttributeList>().m_lstLabel[1].text);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(EUIID.UI_TianTi_Small_Result), 300), "the round result panel did not close");
        Assert.True(Game.IsOpen(UIInfo.LadderMatchUI), "the round result panel closed the ladder window");
        // The second round is won too: its panel, a new one, shows its one result effect, and on closing
        // opens the final result, which shows the win and closes by its button.
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.UI_TianTi_Small_Result), 600), "the second round's result panel did not open");
        Assert.Equal(1, UIManager.GetUIByUIInfo(EUIID.UI_TianTi_Small_Result).GetComponent<AttributeList>().m_lstGameObj[2].transform.childCount);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.UI_TianTi_Result), 600), "the final result window did not open");
        AttributeList result = UIManager.GetUIByUIInfo(EUIID.UI_TianTi_Result).GetComponent<AttributeList>();
        Assert.True(Game.FramesUntil(() => result.m_lstLabel[0].text == "Win", 100), "the final result window shows no result");
        Game.Click(result.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(EUIID.UI_TianTi_Result), 100), "the final result window did not close");
        // Its closing brings back the ladder window, then the ladder window's closing the activity window.
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.LadderMatchUI), 100), "the ladder window did not come back");
        // The match is over: the match button shows again and starts a second match, played to its result too.
        match = MatchPage();
        Assert.True(match.m_lstUIButton[3].gameObject.activeInHierarchy, "the match button is still hidden after the match");
        Assert.True(ClickAtServerTime(match.m_lstUIButton[3].gameObject, new DateTime(2026, 1, 5, 21, 30, 0)));
        Assert.Equal(asks + 2, ServerLog.Count("CG_ApplySoloMatch"));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.UI_TianTi_Result), 900), "the second match's final result did not open");
        Game.Click(UIManager.GetUIByUIInfo(EUIID.UI_TianTi_Result).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.LadderMatchUI), 100), "the ladder window did not come back");
        // The ladder window closes by its title's close button.
        Game.Click(UIManager.GetUIByUIInfo(UIInfo.LadderMatchUI).GetComponent<AttributeList>().m_lstGameObj[1].GetComponent<AttributeList>().m_lstGameObj[2]);
        Assert.False(Game.IsOpen(UIInfo.LadderMatchUI), "the ladder window's close button did not close it");
        CloseActivityWindow();
    }

    [Fact]
    public void TheLadderWindowsHelpButtonShowsTheLadderRules()
    {
        Game.EnterScene();
        // The ladder window (the activity window's ladder item) has a help button (its match page's button 0), which shows the ladder's rules.
        Game.Click(Game.ActivityRow(49).GetAttrList().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.LadderMatchUI), 300), "the ladder window did not open");
        Game.Click(MatchPage().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.HelpTipsUI), 100), "the help button opened no help");
        Assert.Equal("Ladder rules", Game.Find("TipUIRoot/HelpTipsUI/Label0").GetComponent<UILabel>().text);
        Assert.StartsWith("The ladder matches you one-on-one", Game.Find("TipUIRoot/HelpTipsUI/Label1").GetComponent<UILabel>().text);
        UIManager.CloseUI(UIInfo.HelpTipsUI);
        Game.Click(UIManager.GetUIByUIInfo(UIInfo.LadderMatchUI).GetComponent<AttributeList>().m_lstGameObj[1].GetComponent<AttributeList>().m_lstGameObj[2]);
        Assert.False(Game.IsOpen(UIInfo.LadderMatchUI), "the ladder window's close button did not close it");
        CloseActivityWindow();
    }

    [Fact]
    public void TheLadderMissionsTipClosesByItsCloseButton()
    {
        Game.EnterScene();
        // The ladder missions (353), opened by the ladder window's mission button, close by their close button.
        Game.Click(Game.ActivityRow(49).GetAttrList().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.LadderMatchUI), 300), "the ladder window did not open");
        Game.Click(MatchPage().m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(LadderMissionTipUI), 100), "the ladder missions did not open");
        Game.Click("TipUIRoot/TipLadderMission/CloseBtn");
        Assert.False(Game.IsOpen(LadderMissionTipUI), "the ladder missions' close button did not close them");
        Game.Click(UIManager.GetUIByUIInfo(UIInfo.LadderMatchUI).GetComponent<AttributeList>().m_lstGameObj[1].GetComponent<AttributeList>().m_lstGameObj[2]);
        CloseActivityWindow();
    }

    [Fact]
    public void PvpRankReplyFillsTheContestPanelsLabels()
    {
        Game.EnterScene();
        // The activity window (the activity menu's activity button) lists the PvP contest among the daily activities; the go button of its
        // item asks for the PvP rank (ActivityItem, UIID 135), whose answer opens the contest panel.
        ActivityItem pvp = Game.ActivityRow(8);
        Game.Click(pvp.GetAttrList().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.UI_pvp1), 300), "the PvP contest panel did not open");
        AttributeList widgets = ComponentFactory.Inst.GetComponent<PvPContestPanel>(UIManager.GetUIByUIInfo(EUIID.UI_pvp1)).GetAttrList();
        Assert.True(Game.FramesUntil(() => widgets.m_lstLabel[5].text == "7/10", 300), "the rank reply did not reach the panel: " + widgets.m_lstLabel[5].text);
        Assert.Equal("Tester", widgets.m_lstLabel[1].text);
        Assert.Equal("95", widgets.m_lstLabel[3].text);
        Assert.Equal("2", widgets.m_lstLabel[7].text);
        // The answer's contest type (1, one-on-one) puts its first-win and five-battle prizes on their item slots.
        Assert.Equal(107000071, ComponentFactory.Inst.GetComponent<UIItemCtrl>(widgets.m_lstGameObj[5])?.Item?.ItemId);
        Assert.Equal(107000072, ComponentFactory.Inst.GetComponent<UIItemCtrl>(widgets.m_lstGameObj[6])?.Item?.ItemId);
        // The player's rank (5) is below the one-row list: the rank label says so.
        Assert.Equal("Not ranked", widgets.m_lstLabel[0].text);
        // Its time (ActivityBase row 8), level and description (CopySceneLimit row 50) lines.
        Assert.Equal("Daily", widgets.m_lstLabel[11].text);
        Assert.Equal("1", widgets.m_lstLabel[14].text);
        Assert.Equal("One-on-one matches with players of a like score: each win raises your score.", widgets.m_lstLabel[15].text);
        // The contest list (a wrap list) shows the top players, a row each.
        Transform rows = widgets.m_lstGameObj[1].transform;
        Assert.Equal("Liu", ComponentFactory.Inst.GetComponent<PvPRankTableItem>(rows.GetChild(0).gameObject).RoleNameLabel.text);
        Assert.False(rows.GetChild(1).gameObject.activeSelf);
        // The news list (a wrap list) shows the answer's streak lines, the latest first.
        Transform news = widgets.m_lstGameObj[3].transform;
        Assert.Equal("Liu is on a 3-win streak", news.GetChild(0).Find("Label").GetComponent<UILabel>().text);
        Assert.Equal("Tester beat Zhao (streak 2)", news.GetChild(1).Find("Label").GetComponent<UILabel>().text);
        Assert.False(news.GetChild(2).gameObject.activeSelf);
        // The "only mine" toggle keeps the player's own lines; clicked back, it shows them all again.
        Game.Click(widgets.m_lstGameObj[4]);
        Assert.Equal("Tester beat Zhao (streak 2)", news.GetChild(0).Find("Label").GetComponent<UILabel>().text);
        Assert.False(news.GetChild(1).gameObject.activeSelf);
        Game.Click(widgets.m_lstGameObj[4]);
        Assert.Equal("Liu is on a 3-win streak", news.GetChild(0).Find("Label").GetComponent<UILabel>().text);
        Assert.True(news.GetChild(1).gameObject.activeSelf);
        // Entries are left (ActivityBase row 8's Rounds), so the match button sends the match ask.
        int asks = ServerLog.Count("CG_PvpMatch");
        Game.Click(widgets.m_lstUIButton[1].gameObject);
        Assert.Equal(asks + 1, ServerLog.Count("CG_PvpMatch"));
        // The answer puts the player in the queue: the window shows the matching label.
        Assert.True(Game.FramesUntil(() => widgets.m_lstLabel[9].gameObject.activeSelf, 300), "the match answer did not reach the panel");
        Assert.Equal("Cancel match", widgets.m_lstLabel[8].text);
        // Its tip line shows one of the matching tips (StrDictionary 12002-12010), in words.
        Assert.StartsWith("Tip: ", widgets.m_lstLabel[10].text);
        // The first-win reward button asks for the reward; the answer marks it taken.
        int rewardAsks = ServerLog.Count("CG_GetPvpReward");
        Game.Click(widgets.m_lstUIButton[2].gameObject);
        Assert.Equal(rewardAsks + 1, ServerLog.Count("CG_GetPvpReward"));
        Assert.True(Game.FramesUntil(() => widgets.m_lstGameObj[15].activeSelf, 300), "the reward answer did not mark the first win taken");
        // The five-battle reward button asks for that reward (type 1); the answer marks it taken.
        Game.Click(widgets.m_lstUIButton[3].gameObject);
        Assert.Equal(rewardAsks + 2, ServerLog.Count("CG_GetPvpReward"));
        Assert.True(Game.FramesUntil(() => widgets.m_lstGameObj[16].activeSelf, 300), "the reward answer did not mark the five battles' reward taken");
        // The rank window (the mini map's rank button) opens over the panel, which is destroyed; its close button
        // brings the panel back (the reopen stack), which shows the stored record without a rank answer.
        Game.Click("BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/RankBtn");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.RankingUI), 100), "the rank window did not open");
        Game.Click("PopUIRoot/RankUI/Button0");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.UI_pvp1), 100), "the PvP contest panel did not come back");
        Assert.Equal("7/10", ComponentFactory.Inst.GetComponent<PvPContestPanel>(UIManager.GetUIByUIInfo(EUIID.UI_pvp1)).GetAttrList().m_lstLabel[5].text);
        UIManager.CloseUI(EUIID.UI_pvp1);

        // Opened again by the go button, the panel's match button sends one ask a click.
        Assert.True(Game.FramesUntil(() => Game.IsOpen(Game.ActivityWindowUI) && (pvp = ComponentFactory.Inst.GetComponentsInChildren<ActivityItem>(UIManager.GetUIByUIInfo(Game.ActivityWindowUI)).Find(i => i.ItemData.ID == 8)) != null, 100), "the activity window did not come back");
        Game.Click(pvp.GetAttrList().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.UI_pvp1), 300), "the PvP contest panel did not open again");
        asks = ServerLog.Count("CG_PvpMatch");
        Game.Click(ComponentFactory.Inst.GetComponent<PvPContestPanel>(UIManager.GetUIByUIInfo(EUIID.UI_pvp1)).GetAttrList().m_lstUIButton[1].gameObject);
        Assert.Equal(asks + 1, ServerLog.Count("CG_PvpMatch"));
        // A rank answer with one second of the contest left: as its countdown ends the panel closes
        // and tells that the contest is not open.
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        GC_GetPvpRankData_RetHandler.Execute(new GC_GetPvpRankData_Ret { Result = 0, PvpRankData = GameManager.gameManager.PlayerDataPool.PvPContestData.RankData, Time = 1, PvpType = 1 });
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(EUIID.UI_pvp1), 200), "the PvP contest panel did not close at its time's end");
        Assert.Equal("The PvP contest is not open now", tips.DequeueTips().Message);
        CloseActivityWindow();
    }

    [Fact]
    public void TheContestMatchButtonClickedWhileMatchingCancelsTheMatch()
    {
        Game.EnterScene();
        Game.Click(Game.ActivityRow(8).GetAttrList().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.UI_pvp1), 300), "the PvP contest panel did not open");
        AttributeList widgets = ComponentFactory.Inst.GetComponent<PvPContestPanel>(UIManager.GetUIByUIInfo(EUIID.UI_pvp1)).GetAttrList();
        Assert.True(Game.FramesUntil(() => widgets.m_lstLabel[5].text == "7/10", 300), "the rank reply did not reach the panel");
        Game.Click(widgets.m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => widgets.m_lstLabel[9].gameObject.activeSelf, 300), "the match answer did not reach the panel");
        // Clicked again while matching (its label says so), the button leaves the queue instead of asking a second match.
        int asks = ServerLog.Count("CG_PvpMatch");
        int cancels = ServerLog.Count("CG_PvpMatchCancel");
        Game.Click(widgets.m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => !widgets.m_lstLabel[9].gameObject.activeSelf, 300), "the second click did not leave the queue");
        Assert.Equal(cancels + 1, ServerLog.Count("CG_PvpMatchCancel"));
        Assert.Equal(asks, ServerLog.Count("CG_PvpMatch"));
        Assert.Equal("Match", widgets.m_lstLabel[8].text);
        UIManager.CloseUI(EUIID.UI_pvp1);
        CloseActivityWindow();
    }

    // The qing xuan camp's submit window (607; no id in the code opens it, so as UIManager opens it) lists the camp's guards
    // of the camp data (GC_BattlefieldCampData, as the game's handler applies it): the dead first guard's row shows its death
    // marker, the living second guard's row hides it.
    [Fact]
    public void TheCampSubmitWindowMarksTheDeadGuardDeadAndTheLivingOneNot()
    {
        Game.EnterScene();
        WELTATROBattlefieldCampData camp = new WELTATROBattlefieldCampData();
        camp.BattlefieldCampRoleDataList.Add(new WELTATROBattlefieldCampRoleData { RoleBaseId = 1, Status = (int)WELTATROBattlefieldCampRoleStatus.WELTATRODiedStateConst.WELTATRO_DIED_STATE_DIED });
        camp.BattlefieldCampRoleDataList.Add(new WELTATROBattlefieldCampRoleData { RoleBaseId = 2 });
        GC_BattlefieldCampDataHandler.Execute(new GC_BattlefieldCampData { BattlefieldCampData = camp });
        UIManager.ShowUI(CampSubmitUI);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(CampSubmitUI), 100), "the camp submit window did not open");
        Transform guards = UIManager.GetUIByUIInfo(CampSubmitUI).GetComponent<AttributeList>().m_lstGameObj[2].transform;
        Assert.True(guards.GetChild(0).GetComponent<AttributeList>().m_lstGameObj[0].activeSelf, "the dead guard shows no death marker");
        Assert.False(guards.GetChild(1).GetComponent<AttributeList>().m_lstGameObj[0].activeSelf, "the living guard shows the death marker");
        UIManager.CloseUI(CampSubmitUI);
    }

    private const int CampSubmitUI = 607;

    private const int LadderMissionTipUI = 353;

    // The ladder window's match page.
    private static AttributeList MatchPage()
    {
        GameObject page = ComponentFactory.Inst.GetComponent<LadderUIControl>(UIManager.GetUIByUIInfo(UIInfo.LadderMatchUI)).GetAttrList().m_lstGameObj[0];
        return ComponentFactory.Inst.GetComponent<LadderMatchUILogic>(page).GetAttrList();
    }

    // Clicks the button with the server's clock at the time given (a pong sets it for the click alone, with no frame between
    // in which the heartbeat's pong could set it back); whether the click was delivered.
    private static bool ClickAtServerTime(GameObject button, DateTime time)
    {
        NetworkSystem.Instance.OnPong(ServerTimeHelper.CurLocalTime, time.Ticks / TimeSpan.TicksPerMillisecond);
        bool clicked = UICamera.Click(button);
        NetworkSystem.Instance.OnPong(ServerTimeHelper.CurLocalTime, ServerTimeHelper.CurLocalTime);
        return clicked;
    }
    /// <summary>The top-right activity menu's activity button (ActivityMenuItem, activity 1000), which opens the activity window (3004).</summary>

    /// <summary>The activity window, which the reopen stack brings back as the window over it closes, closes by its title's close button.</summary>
    private static void CloseActivityWindow()
    {
        Assert.True(Game.FramesUntil(() => Game.IsOpen(Game.ActivityWindowUI), 100), "the activity window did not come back");
        Game.Click(UIManager.GetUIByUIInfo(Game.ActivityWindowUI).GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<AttributeList>().m_lstGameObj[2]);
        Assert.False(Game.IsOpen(Game.ActivityWindowUI));
    }
}
