using Garrevex;
using UnityEngine;
using Xunit;

// Job 21 through the MoDuo copy scene's window (UI 301, opened by the activity window's MoDuo item):
// its team button enters copy scene 957 (scene 102); jobs.script answers the scene change, the start
// and a won end; the win panel's continue asks for the next floor, answered with a lost end. The loss panel's retry
// wins the floor again, with a last reward that the client's item table lacks; its continue is lost again.
// In between, the offline competition's end window (1062) shows its scene's end and closes.
// The activity window's Exp item opens the copy-scene enter window (UI 314) on its Exp page, whose
// solo enter moves the player into copy scene 702 (scene 702): the copy-scene tab shows the Exp stage
// panel with the synced stage, kills and exp (a lost trial's end shows its loss panel meanwhile); the Exp window's end
// page's quit leads back.
public class Job21CopySceneTests
{
    private const int MoDuoPanel = 301;
    private const int CopyScene = 102;
    private const int CopySceneEnterUI = EUIType.UI_CopyScene_Enter;
    private const int ExpCopyScene = 702;
    private const int ExpWindow = 241;

    [Fact]
    public void TheEnterPanelsButtonEntersTheCopySceneWhoseEndsOpenTheWinAndTheLossPanels()
    {
        Game.EnterScene();
        // Only a team leader enters: without a team the button offers to build one; the new team
        // opens the team window (Event_GotoTeamInfo) and closes the window; the activity window it was
        // opened from does not come back over the team window.
        Game.Click(TeamButton());
        Game.Click("MessageUIRoot/MessageBox/OKButton");
        Assert.True(Game.FramesUntil(() => ObjManager.Instance.MainPlayer.IsTeamLeader() && Game.IsOpen(UIInfo.TeamRootUI), 300), "no team was built");
        Game.FramesUntil(() => Game.IsOpen(Game.ActivityWindowUI), 30);
        Assert.True(Game.IsOpen(UIInfo.TeamRootUI) && !Game.IsOpen(Game.ActivityWindowUI), "the activity window came back over the team window");
        Game.Click("PopUIRoot/Team/CloseBtn");
        // The window opens a second time; its team button acts once: one request goes out.
        int sent = ServerLog.Count("CG_RequestGoToCopyScene");
        Game.Click(TeamButton());
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.RunningScene == CopyScene && !LoadingWindow.IsLoading, 600), "the copy scene did not load");
        Assert.Equal(sent + 1, ServerLog.Count("CG_RequestGoToCopyScene"));
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.CurTowerId == 3, 300), "the copy scene's start was not handled");
        // The main UI's stage panel names the next floor (tower 1) and its goal, the floor's first
        // monster, met once the won end arrives.
        AttributeList stage = ComponentFactory.Inst.GetComponentInChildren<TowerStagePanel>(UIManager.GetUIByUIInfo(UIInfo.SceneUI), true).GetAttrList();
        Assert.True(Game.FramesUntil(() => stage.m_lstLabel[1].text == "Defeat Tower Guard: 1/1", 300), "the stage panel shows no goal: " + stage.m_lstLabel[1].text);
        Assert.Equal("[MoDuo Tower 1]", stage.m_lstLabel[0].text);
        // The side bar's team tab and its copy-scene tab again: the floor and its goal stay.
        AttributeList bar = ComponentFactory.Inst.GetComponentInChildren<SwitchMissionTeamUILogic>(UIManager.GetUIByUIInfo(UIInfo.SceneUI), true).GetAttrList();
        Game.Click(bar.m_lstUIButton[2].gameObject);
        Game.Click(bar.m_lstUIButton[8].gameObject);
        Assert.Equal("[MoDuo Tower 1]", stage.m_lstLabel[0].text);
        Assert.Equal("Defeat Tower Guard: 1/1", stage.m_lstLabel[1].text);

        AttributeList win = ShownEndPanel<TowerNormalWinPanel>();
        Assert.True(Game.FramesUntil(() => win.m_lstGameObj[8].activeSelf, 300), "the win panel's continue button did not show");
        Assert.True(Game.FramesUntil(() => win.m_lstGameObj[5].GetComponent<UILabel>().text.StartsWith("Continue("), 60), "the continue button's caption: " + win.m_lstGameObj[5].GetComponent<UILabel>().text);
        Game.Click(win.m_lstGameObj[15]);
        // Before the next floor's end: the offline competition (copy scene 57) has its own end
        // window (1062); nothing in the client enters it, so its lost end comes here as the
        // server's news to the handler.
        GCCopySceneEndHandler.Execute(new GC_CopySceneEnd { IsSuccess = false, CopySceneId = 57 });
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.OfflineCompetitionPanel), 300), "the offline competition's end window did not open");
        AttributeList end = UIManager.GetUIByUIInfo(UIInfo.OfflineCompetitionPanel).GetComponent<AttributeList>();
        Assert.True(Game.FramesUntil(() => end.m_lstLabel[0].text == "Lose", 100), "the offline competition's end window shows no result");
        Game.Click(end.m_lstUIButton[0].gameObject);
        Assert.False(Game.IsOpen(UIInfo.OfflineCompetitionPanel), "the offline competition's end window did not close");
        AttributeList loss = ShownEndPanel<TowerLosePanel>();
        // The continue closed the window with its win panel: the reopened window shows the loss alone.
        Transform endRoot = UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI).transform;
        for (int i = 0; i < endRoot.childCount; i++)
            Assert.False(endRoot.GetChild(i).name == nameof(TowerNormalWinPanel) && endRoot.GetChild(i).gameObject.activeSelf, "the win panel is still shown next to the loss panel");
        // The loss panel's retry wins the floor; its rewards are 2 Spirit Stones and item 20041, which the client's item
        // table lacks: the stones show alone, and the continue button still turns up after them.
        Game.Click(loss.m_lstGameObj[4]);
        AttributeList again = ShownEndPanel<TowerNormalWinPanel>();
        Assert.True(Game.FramesUntil(() => again.m_lstGameObj[8].activeSelf, 300), "the won retry's continue button did not show when its last reward is not in the item table");
        Assert.Equal(1, again.m_lstGameObj[2].transform.childCount);
        // Its continue asks for the next floor again, lost as before.
        Game.Click(again.m_lstGameObj[15]);
        loss = ShownEndPanel<TowerLosePanel>();

        // The loss panel's return leaves the copy scene.
        Game.Click(loss.m_lstGameObj[3]);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.RunningScene == Game.FirstScene && !LoadingWindow.IsLoading, 600), "the way back did not load");
        // The scene changes leave the main UI open.
        Assert.True(Game.IsOpen(UIInfo.SceneUI), "the main UI is not open back in the first scene");
        GameManager.gameManager.TeamManager.RequestQuitTeam(ObjManager.Instance.MainPlayer.GUID);
        Assert.True(Game.FramesUntil(() => !ObjManager.Instance.MainPlayer.IsInTeam(), 300), "the team was not left");
    }

    [Fact]
    public void TheExpItemsSoloEnterLeadsIntoItsCopySceneWhoseStagePanelAndEndPageShowItsProgress()
    {
        Game.EnterScene();
        Game.Click(ExpSoloEnterButton());
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.RunningScene == ExpCopyScene && !LoadingWindow.IsLoading, 600), "the Exp copy scene did not load");
        // A lost trial's end (GC_XiLianFuBenEnd; nothing in the client enters that trial, so it comes as the server's news
        // to its handler) shows, before the Exp copy scene's own end, the end window's trial loss panel.
        GC_XiLianFuBenEndHandler.Execute(new GC_XiLianFuBenEnd { IsWin = false, Time = 90, lExp = 8100 });
        // GC_ExpCSUI type 1 turns on the copy-scene tab's Exp stage panel, filled from GC_SyncExpCSData.
        ExpCopySceneStageUILogic stage = null;
        Assert.True(Game.FramesUntil(() => (stage = ComponentFactory.Inst.GetComponentInChildren<ExpCopySceneStageUILogic>(UIManager.GetUIByUIInfo(UIInfo.SceneUI), false)) != null, 300), "the Exp stage panel did not show");
        Assert.Equal("Exp", stage.m_Title.text);
        // A second sync (stage 2, 27 kills, 8100 exp) comes after the panel was turned on (both may wait for the
        // scene's loading and come in one frame, in order): the panel follows it.
        Assert.True(Game.FramesUntil(() => stage.ExpCSStage.text == "Stage: 2/3", 300), "the Exp stage panel did not follow the second sync: " + stage.ExpCSStage.text);
        Assert.Equal("Kills: 27", stage.ExpCSKill.text);
        Assert.Equal("Exp: 8100", stage.ExpCSExp.text);
        Assert.Equal("Team up for more exp", stage.ExpCSTeam.text);
        // The skill bar shows its Exp copy scene hint (SkillBarLogic.UpdateExpCSHint) there.
        Assert.True(Game.Find("BaseUIRoot/NewMainUI/GameObj5/SkillRoot/SkillPanel/SkillPanel/ExpHint").activeSelf, "the skill bar's Exp hint did not show");
        // The trial loss panel's one reward slot shows the experience item.
        Transform slots = ShownEndPanel<XiLianFuBenLosePanel>().m_lstGameObj[0].transform;
        Assert.Equal("Experience", ComponentFactory.Inst.GetComponent<UIItemCtrl>(slots.GetChild(0).gameObject).Item?.GetCommonItemTab?.Name);
        // Its end (GC_ExpCSUI type 0) shows the Exp window's (241) end page with the run's kills; its quit leaves.
        AttributeList end = null;
        Assert.True(Game.FramesUntil(() => Game.IsOpen(ExpWindow) && (end = UIManager.GetUIByUIInfo(ExpWindow).GetComponent<AttributeList>()).m_lstGameObj[2].activeSelf, 600), "the Exp end page did not show");
        Assert.Equal("27", end.m_lstGameObj[9].GetComponent<UILabel>().text);
        // Its leave countdown (CopySceneLimit 702's WaitEndTime, 10 s, in the server's time) shows and goes down.
        UILabel countdown = end.m_lstGameObj[11].GetComponent<UILabel>();
        string first = null;
        Assert.True(Game.FramesUntil(() => System.Text.RegularExpressions.Regex.IsMatch(first = countdown.text, @"^Leave \([2-9]\)$"), 100), "the end page's countdown: " + countdown.text);
        Assert.True(Game.FramesUntil(() => countdown.text != first, 100), "the end page's countdown did not run: " + first);
        Game.Click("PopUIRoot/ExpCSUI/End/QuitBtn");
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.RunningScene == Game.FirstScene && !LoadingWindow.IsLoading, 600), "the way back did not load");
    }

    [Fact]
    public void TheExpPagesBuyButtonOpensTheBuyWindowWhoseBuyIsAnsweredAndWhoseCloseLeavesThePageShown()
    {
        Game.EnterScene();
        // The buy window sells tries from SVIP1 (below it, it only points there): the player is at SVIP1 for this test
        // (the README start has VIP 0, and the billing never pays).
        PlayerData pool = GameManager.gameManager.PlayerDataPool;
        int vip = pool.VipLvl;
        pool.VipLvl = 1;
        int bought = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)1001);
        try
        {
            ExpSoloEnterButton();
            ExpEnterPanelLogic page = ComponentFactory.Inst.GetComponentInChildren<ExpEnterPanelLogic>(UIManager.GetUIByUIInfo(CopySceneEnterUI), false);
            // The page's buy button (button 0) opens the buy window (1070) on the copy scene's VIP allowance
            // (CopySceneLimit 702's VIPLimit 36: one try at SVIP1, two from SVIP3).
            Game.Click(page.GetAttrList().m_lstUIButton[0].gameObject);
            Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.BuyAttendTimesUI), 100), "the buy button opened no buy window");
            AttributeList buy = ComponentFactory.Inst.GetComponent<TipButCopySceneCountLogic>(UIManager.GetUIByUIInfo(UIInfo.BuyAttendTimesUI)).GetAttrList();
            Assert.Equal("SVIP1", buy.m_lstGameObj[3].GetComponent<UILabel>().text);
            Assert.Equal("Tries to buy: 1/1 a day", buy.m_lstGameObj[5].GetComponent<UILabel>().text);
            Assert.Equal("SVIP3", buy.m_lstGameObj[8].GetComponent<UILabel>().text);
            Assert.Equal("Tries to buy: [34BA45]2 a day", buy.m_lstGameObj[9].GetComponent<UILabel>().text);
            // The price line: the first try's price in its BuyCostID's MopUpBase row (702).
            Assert.Equal("Pay 20 yuanbao for one more Exp try", buy.m_lstGameObj[0].GetComponent<UILabel>().text);
            // Its buy asks once and is answered (GC_BuyCopySceneCount_Ret): the bought try's tip.
            MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
            while (tips.DequeueTips() != null) { }
            int sent = ServerLog.Count("CG_BuyCopySceneCout_Ask");
            Game.Click(buy.m_lstUIButton[0].gameObject);
            Assert.True(Game.FramesUntil(() => tips.ContainCachedTips(), 100), "the buy was not answered");
            Assert.Equal("Try bought", tips.DequeueTips().Message);
            Assert.Equal(sent + 1, ServerLog.Count("CG_BuyCopySceneCout_Ask"));
            // The window redraws with the bought count (mission data 1001, today's stamp and 1): none left to buy.
            Assert.Equal("Tries to buy: [F93F4C]0[FBFFFF]/1 a day", buy.m_lstGameObj[5].GetComponent<UILabel>().text);
            // Its close button closes it over the enter window, which stays on its Exp page.
            Game.Click(UIManager.GetUIByUIInfo(UIInfo.BuyAttendTimesUI).transform.Find("CloseBtn").gameObject);
            Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.BuyAttendTimesUI), 100), "the buy window did not close");
            Assert.True(Game.IsOpen(CopySceneEnterUI), "the enter window is not open");
            page = ComponentFactory.Inst.GetComponentInChildren<ExpEnterPanelLogic>(UIManager.GetUIByUIInfo(CopySceneEnterUI), false);
            Assert.NotNull(page);
            Assert.Equal("Defeat the monsters of its three stages for experience.", page.GetAttrList().m_lstLabel[4].text);
            UIManager.CloseUI(CopySceneEnterUI);
            Game.CloseActivityWindow();
        }
        finally
        {
            pool.VipLvl = vip;
            GameManager.gameManager.MissionManager.Missions.SetMissionDataById((EMissionDataId)1001, bought);
        }
    }

    [Fact]
    public void TheExpPagesHelpButtonShowsItsRulesUnderTheirTitle()
    {
        Game.EnterScene();
        ExpSoloEnterButton();
        ExpEnterPanelLogic page = ComponentFactory.Inst.GetComponentInChildren<ExpEnterPanelLogic>(UIManager.GetUIByUIInfo(CopySceneEnterUI), false);
        // The page's help button (button 5) shows the rules (text 8566) under their title (8563), not their ids.
        Game.Click(page.GetAttrList().m_lstUIButton[5].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.HelpTipsUI), 100), "the help button opened no help");
        Assert.Equal("Rules", Game.Find("TipUIRoot/HelpTipsUI/Label0").GetComponent<UILabel>().text);
        Assert.StartsWith("Defeat the monsters of its three stages", Game.Find("TipUIRoot/HelpTipsUI/Label1").GetComponent<UILabel>().text);
        UIManager.CloseUI(UIInfo.HelpTipsUI);
        UIManager.CloseUI(CopySceneEnterUI);
        Game.CloseActivityWindow();
    }

    [Fact]
    public void TheExpPagesMatchOpensTheTeamWindowWhoseCloseLeavesNoEnterWindowBehind()
    {
        Game.EnterScene();
        ExpSoloEnterButton();
        ExpEnterPanelLogic page = ComponentFactory.Inst.GetComponentInChildren<ExpEnterPanelLogic>(UIManager.GetUIByUIInfo(CopySceneEnterUI), false);
        // The page's captioned Match button (object 9), without a team: the team window opens on auto-match, and the
        // enter window and the activity window close; neither comes back over the team window.
        GameObject match = page.GetAttrList().m_lstGameObj[9];
        Assert.Equal("Match", match.transform.GetChild(0).GetComponent<UILabel>().text);
        int sent = ServerLog.Count("CG_UserAutoMatch");
        Game.Click(match);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.TeamRootUI), 100), "the team window did not open");
        TheTeamWindowStaysInFront();
        Assert.Equal(sent + 1, ServerLog.Count("CG_UserAutoMatch"));
        // The team window's own close leaves no window open: no blank enter window comes back.
        Game.Click("PopUIRoot/Team/CloseBtn");
        Game.FramesUntil(() => Game.IsOpen(CopySceneEnterUI) || Game.IsOpen(Game.ActivityWindowUI), 30);
        Assert.False(Game.IsOpen(UIInfo.TeamRootUI), "the team window did not close");
        Assert.False(Game.IsOpen(CopySceneEnterUI), "the enter window came back");
        Assert.False(Game.IsOpen(Game.ActivityWindowUI), "the activity window came back");
    }

    [Fact]
    public void TheExpPagesTeamEnterWithoutATeamAndSoloEnterInATeamGoToTheTeamWindow()
    {
        Game.EnterScene();
        // The captioned Team Enter button (object 10), without a team, offers to build one.
        ExpSoloEnterButton();
        GameObject team = ComponentFactory.Inst.GetComponentInChildren<ExpEnterPanelLogic>(UIManager.GetUIByUIInfo(CopySceneEnterUI), false).GetAttrList().m_lstGameObj[10];
        Assert.Equal("Team Enter", team.transform.GetChild(0).GetComponent<UILabel>().text);
        Game.Click(team);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.MessageBoxBasic), 100), "the team enter offered no team");
        Assert.Equal("You are not in a team. Build one?", Game.Find("MessageUIRoot/MessageBox/Content/Text").GetComponent<UILabel>().text);
        Game.Click("MessageUIRoot/MessageBox/OKButton");
        // The new team (Event_GotoTeamInfo) opens the team window and closes the enter window; the activity window
        // it was opened from does not come back over the team window.
        Assert.True(Game.FramesUntil(() => ObjManager.Instance.MainPlayer.IsTeamLeader() && Game.IsOpen(UIInfo.TeamRootUI), 300), "the new team opened no team window");
        TheTeamWindowStaysInFront();
        Game.Click("PopUIRoot/Team/CloseBtn");
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.TeamRootUI), 100), "the team window did not close");
        // In a team, Enter Alone asks to leave it, or to go to the team window instead.
        int asks = ServerLog.Count("CG_RequestGoToCopyScene");
        Game.Click(ExpSoloEnterButton());
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.MessageBoxBasic), 100), "the solo enter asked nothing");
        Assert.Equal("You are in a team. Leave it and enter alone?", Game.Find("MessageUIRoot/MessageBox/Content/Text").GetComponent<UILabel>().text);
        Assert.Equal("Go to team", Game.Find("MessageUIRoot/MessageBox/CancelButton/Label").GetComponent<UILabel>().text);
        Game.Click("MessageUIRoot/MessageBox/CancelButton");
        // Go to team opens the team window and closes the enter window; the activity window does not come back over it.
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.TeamRootUI), 100), "Go to team opened no team window");
        TheTeamWindowStaysInFront();
        Assert.Equal(asks, ServerLog.Count("CG_RequestGoToCopyScene"));
        Game.Click("PopUIRoot/Team/CloseBtn");
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.TeamRootUI), 100), "the team window did not close");
        GameManager.gameManager.TeamManager.RequestQuitTeam(ObjManager.Instance.MainPlayer.GUID);
        Assert.True(Game.FramesUntil(() => !ObjManager.Instance.MainPlayer.IsInTeam(), 300), "the team was not left");
    }

    [Fact]
    public void TheSealTrialsEnterWindowCountsOnlyTodaysEntries()
    {
        Game.EnterScene();
        // The seal trial (CopySceneLimit 1700: 3 entries a day from level 70) keeps its entries in mission data 1700 as the
        // daily cycle's stamp (refresh at five) times 100 plus the entries used in it: all 3 were used yesterday. The player
        // is at level 70 for this test.
        PlayerData pool = GameManager.gameManager.PlayerDataPool;
        var missions = GameManager.gameManager.MissionManager.Missions;
        int level = pool.AttrData.Level;
        int attended = missions.GetMissionDataById((EMissionDataId)1700);
        System.DateTime yesterday = ServerTimeHelper.GetCurDateTime().AddHours(-5).AddDays(-1);
        int today = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.DailyAtFive);
        try
        {
            pool.AttrData.Level = 70;
            missions.SetMissionDataById((EMissionDataId)1700, (yesterday.Year % 100 * 10000 + yesterday.Month * 100 + yesterday.Day) * 100 + 3);
            // The seal in force (chat line "seal"), the role board's level seal button and its Join open the enter window (424).
            Game.ChatLine("seal", Game.WorldChannel);
            Assert.True(Game.FramesUntil(() => pool.Seal, 300), "the seal did not come");
            Game.Click("BaseUIRoot/NewMainUI/GameObj2/PlayerInfoBoard/Button2");
            Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.LevelSealUI), 100), "the level seal window did not open");
            Game.Click(UIManager.GetUIByUIInfo(UIInfo.LevelSealUI).GetComponent<AttributeList>().m_lstUIButton[1].gameObject);
            Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.LevelSealCopySceneEnterPanel), 100), "Join did not open the seal trial's enter window");
            AttributeList parts = UIManager.GetUIByUIInfo(UIInfo.LevelSealCopySceneEnterPanel).GetComponent<AttributeList>();
            // Today none is used: 3 of 3 left, and the button is the free Challenge, with no cost shown.
            Assert.Equal("3/3", parts.m_lstGameObj[2].GetComponent<UILabel>().text);
            Assert.Equal("Challenge", parts.m_lstGameObj[19].transform.GetChild(0).GetComponent<UILabel>().text);
            Assert.Equal(Vector3.zero, parts.m_lstGameObj[19].transform.Find("Cost").localScale);
            // Its Challenge asks for the trial's copy scene.
            int asks = ServerLog.Count("CG_RequestGoToCopyScene");
            Game.Click(parts.m_lstUIButton[4].gameObject);
            Assert.True(Game.FramesUntil(() => ServerLog.Count("CG_RequestGoToCopyScene") == asks + 1, 100), "yesterday's entries kept today's Challenge from asking");
            // Four entries used today, one over the limit: the Challenge asks nothing.
            missions.SetMissionDataById((EMissionDataId)1700, today * 100 + 4);
            Game.Click(parts.m_lstUIButton[4].gameObject);
            Game.FramesUntil(() => ServerLog.Count("CG_RequestGoToCopyScene") > asks + 1, 30);
            Assert.Equal(asks + 1, ServerLog.Count("CG_RequestGoToCopyScene"));
            Game.Click(parts.m_lstUIButton[0].gameObject);
            Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.LevelSealCopySceneEnterPanel), 100), "the seal trial's enter window did not close");
        }
        finally
        {
            pool.AttrData.Level = level;
            missions.SetMissionDataById((EMissionDataId)1700, attended);
        }
    }

    // The team window stays open in the enter window's place: the activity window the enter window was opened from does not
    // come back over it.
    private static void TheTeamWindowStaysInFront()
    {
        Game.FramesUntil(() => Game.IsOpen(Game.ActivityWindowUI), 30);
        Assert.True(Game.IsOpen(UIInfo.TeamRootUI), "the team window was put aside");
        Assert.False(Game.IsOpen(CopySceneEnterUI), "the enter window is still open");
        Assert.False(Game.IsOpen(Game.ActivityWindowUI), "the activity window came back over the team window");
    }

    /// <summary>
    /// Opens the copy-scene enter window (UI 314) by the activity window's Exp item (activity 37) and
    /// gives its Exp page's captioned solo enter button; the page shows the copy scene's description (ActivityBase 37's IntroduceId).
    /// </summary>
    private static GameObject ExpSoloEnterButton()
    {
        ActivityItem item = Game.ActivityRow(37);
        // The activity page's top title (StrDictionary 2040411).
        Assert.Equal("Activities", ComponentFactory.Inst.GetComponentInChildren<ActivityUILogic>(UIManager.GetUIByUIInfo(Game.ActivityWindowUI), false).GetAttrList().m_lstLabel[3].text);
        Game.Click(item.GetAttrList().m_lstUIButton[0].gameObject);
        ExpEnterPanelLogic page = null;
        Assert.True(Game.FramesUntil(() => Game.IsOpen(CopySceneEnterUI) && (page = ComponentFactory.Inst.GetComponentInChildren<ExpEnterPanelLogic>(UIManager.GetUIByUIInfo(CopySceneEnterUI), false)) != null, 100), "the enter window shows no Exp page");
        Assert.Equal("Defeat the monsters of its three stages for experience.", page.GetAttrList().m_lstLabel[4].text);
        // The page's time and type lines come from the activity's row (TimeDesc, ActivityTxtType).
        Assert.Equal("All day", page.GetAttrList().m_lstLabel[0].text);
        Assert.Equal("Solo or team", page.GetAttrList().m_lstLabel[2].text);
        // The level line shows the activity's JoinLimit, the copy scene's minimum level (CopySceneLimit 702).
        Assert.Equal("1 lv", page.GetAttrList().m_lstLabel[3].text);
        // The user clicks the captioned Enter Alone button (object 11), the page's solo button (button 3).
        GameObject solo = page.GetAttrList().m_lstGameObj[11];
        Assert.Equal("Enter Alone", solo.transform.GetChild(0).GetComponent<UILabel>().text);
        return solo;
    }

    /// <summary>
    /// Opens the copy scene's window as a user does, by the activity window's MoDuo item (activity 47,
    /// listed with the activities of type 1), and gives its team button.
    /// </summary>
    private static GameObject TeamButton()
    {
        ActivityItem item = Game.ActivityRow(47);
        Game.Click(item.GetAttrList().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(MoDuoPanel), 100), "the copy scene's window did not open");
        AttributeList window = ComponentFactory.Inst.GetComponent<MoDuoDSLogic>(UIManager.GetUIByUIInfo(MoDuoPanel)).GetAttrList();
        // The window's type and time lines come from the activity's row (ActivityTxtType, TxtTips).
        Assert.Equal("Team", window.m_lstLabel[1].text);
        Assert.Equal("All day", window.m_lstLabel[2].text);
        return window.m_lstUIButton[1].gameObject;
    }

    /// <summary>Waits until the copy-scene end window shows its child panel of type T.</summary>
    internal static AttributeList ShownEndPanel<T>() where T : CopyEndBasePanel
    {
        GameObject panel = null;
        Assert.True(Game.FramesUntil(() =>
        {
            GameObject root = UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI);
            panel = root == null ? null : root.transform.Find(typeof(T).Name).gameObject;
            return panel != null && panel.activeInHierarchy && ComponentFactory.Inst.GetComponent<T>(panel) != null;
        }, 300), typeof(T).Name + " did not open");
        return ComponentFactory.Inst.GetComponent<T>(panel).GetAttrList();
    }
}
