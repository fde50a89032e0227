using Games.GlobeDefine;
using Games.LogicObj;
using System.Linq;
using Garrevex;
using UnityEngine;
using Xunit;

// Job 22 through the boss window (UI 231, opened by the activity window's World Boss row, activity 231)
// on its world boss page, which selects its first boss (101) and names its first killer (Liu); its boss info button opens the
// boss attribute tip (1253), the boss's HP, attack, defense, hit and dodge as plain values; its follow button asks the server,
// answered by tests/data/jobs.script and applied by the game's handler; its person tab (UIInfo row 231's
// fourth tab) shows the personal boss page (UISubPanelPath 804) listing its boss (WorldBoss 301), whose boss info button opens the
// same tip with that boss's five stats; back on the world tab,
// its go button closes the window and walks the player to the boss in the start scene (WorldBoss 101 at 10, 20).
// Reopened, the personal page's enter takes the player into the boss scene (301, copy scene 301), whose won end
// shows the win panel; its return leads back to the start scene.
public class Job22BossTests
{
    private const string Page = "PopUIRoot/WorldBossUI/MainPanel/WorldBossPanel(Clone)";

    /// <summary>Waits for the boss attribute tip (1253); the text of each of its stat lines.</summary>
    internal static string[] BossTipLines()
    {
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.BossAttrUI), 100), "the boss attribute tip did not open");
        Transform grid = UIManager.GetUIByUIInfo(UIInfo.BossAttrUI).GetComponent<AttributeList>().m_lstGameObj[0].transform;
        string[] lines = new string[grid.childCount];
        for (int i = 0; i < lines.Length; i++)
        {
            lines[i] = grid.GetChild(i).GetComponent<AttributeList>().m_lstLabel[0].text;
        }
        return lines;
    }

    /// <summary>Opens the boss window by the activity window's World Boss row (activity 231), as the main UI's activity button opens that window.</summary>
    private static void OpenByActivityWindow()
    {
        ActivityItem item = Game.ActivityRow(231);
        Game.Click(item.GetAttrList().m_lstUIButton[0].gameObject);
    }


    [Fact]
    public void FollowingAWorldBossMarksItFollowedAndTellsTheBossPanels()
    {
        Game.EnterScene();
        WorldBossData bosses = GameManager.gameManager.PlayerDataPool.WorldBossData;
        Assert.True(Game.FramesUntil(() => bosses.DicWorldBossDataKeys.Contains(101), 300), "the world boss list did not arrive");
        Assert.False(bosses.IsAttentioned(101));
        int shownBoss = 0;
        bool shownAdd = false;
        System.Action<int, bool> onAttention = delegate(int bossId, bool add) { shownBoss = bossId; shownAdd = add; };
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, onAttention);
        try
        {
            OpenByActivityWindow();
            Assert.True(Game.FramesUntil(() => Game.Find(Page) != null, 300), "the boss window's world boss page did not open");
            Transform page = Game.Find(Page).transform;
            Assert.Equal("101", page.Find("LeftRoot/LeftList/Scroll View/List").GetChild(0).name);
            // The row names the boss (its RoleBaseAttr row, 1101) and its level.
            Assert.Equal("Demon LordLv.1", page.Find("LeftRoot/LeftList/Scroll View/List/101/Alive/Name").GetComponent<UILabel>().text);
            Assert.Equal("First kill: [url=0_9001][u]Liu[/u][/url]", page.Find("FirstKillTip").GetComponent<UILabel>().text);
            // The killer's name, a link, asks for his profile (guid 9001): the answer opens the other player's profile window (68).
            Game.Click(page.Find("FirstKillTip").gameObject);
            Assert.True(Game.FramesUntil(() => Game.IsOpen(68), 300), "the first killer's profile did not open");
            Assert.Equal("Liu", UIManager.GetUIByUIInfo(68).GetComponent<AttributeList>().m_lstLabel[0].text);
            UIManager.CloseUI(68);
            Assert.True(Game.FramesUntil(() => Game.Find(Page) != null, 300), "closing the profile did not bring the boss window back");
            page = Game.Find(Page).transform;
            // Its drop list shows the boss's drop (WorldBoss 101's first ShowItemID, a Spirit Stone).
            Assert.Equal(20001, DropId(page.GetComponent<AttributeList>().m_lstGameObj[1]));
            GameObject followed = page.Find("RightRoot/Attention/AttentionSprite").gameObject;
            Assert.False(followed.activeSelf);
            Game.Click(page.GetComponent<AttributeList>().m_lstUIButton[6].gameObject);
            Assert.True(Game.FramesUntil(() => bosses.IsAttentioned(101), 300), "the boss is not followed");
            Assert.True(followed.activeSelf);
            // A box tells the player so; its OK closes it.
            Assert.Equal("Followed: you will be told when this boss appears", Game.Find("MessageUIRoot/MessageBox/Content/Text").GetComponent<UILabel>().text);
            Game.Click("MessageUIRoot/MessageBox/OKButton");
            // The kill record button opens the kill list, which tells that no one has killed the boss yet.
            Game.Click(page.GetComponent<AttributeList>().m_lstUIButton[3].gameObject);
            Assert.Equal("No kill records yet", page.Find("LeftRoot/KillInfoPanel/Notice").GetComponent<UILabel>().text);
            Game.Click(page.GetComponent<AttributeList>().m_lstUIButton[4].gameObject);
        }
        finally
        {
            CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, onAttention);
        }
        Assert.Equal(101, shownBoss);
        Assert.True(shownAdd);
        Transform tabs = Game.Find("PopUIRoot/WorldBossUI/UICommonRightDiamondTabs1").GetComponent<AttributeList>().m_lstGameObj[1].transform;
        Transform person = TabPage(tabs, 3, "PersonBossPanel");
        Assert.Equal("301", person.Find("LeftRoot/LeftList/Scroll View/List").GetChild(0).name);
        // The row tells the level the boss asks for (its LevelLimit).
        Assert.Equal("Lv.1", person.Find("LeftRoot/LeftList/Scroll View/List/301/BossLevel").GetComponent<UILabel>().text);
        // Its drop list and its sure-drop list each show a Spirit Stone (WorldBoss 301's ShowItemID and SureDropItemID).
        Assert.Equal(20001, DropId(person.GetComponent<AttributeList>().m_lstGameObj[2]));
        Assert.Equal(20001, ComponentFactory.Inst.GetComponent<UIItemCtrl>(person.Find("RightRoot/DropPanel/SubDropPanel1/SureDropList").GetChild(0).GetChild(0).gameObject).Item.ItemId);
        Assert.Null(Game.Find(Page));
        // The home tab (first) lists its floor-1 home boss (WorldBoss 201, class 201) under its floor's name.
        Transform home = TabPage(tabs, 0, "HomeBossPanel");
        Assert.Equal("201", home.Find("LeftRoot/LeftList/Scroll View/List").GetChild(0).name);
        Assert.Equal("Demon LordLv.1", home.Find("LeftRoot/LeftList/Scroll View/List/201/Alive/Name").GetComponent<UILabel>().text);
        Assert.Equal("Floor 1", home.Find("LeftRoot/LeftList/Scroll View/List/201/Floor").GetComponent<UILabel>().text);
        Assert.Equal("Floor 1 is open to every player", home.Find("LeftBottomRoot/Tips").GetComponent<UILabel>().text);
        Assert.Equal(20001, DropId(home.GetComponent<AttributeList>().m_lstGameObj[2]));
        // Its kill record button opens the kill list, which names the boss's last killer (Liu, at 20:30:15).
        Game.Click(home.GetComponent<AttributeList>().m_lstUIButton[2].gameObject);
        Assert.Equal("[EADC96FF]Killer: Liu[-]", home.Find("LeftRoot/KillInfoPanel/InfoList/Desc1").GetComponent<UILabel>().text);
        Assert.Equal("20:30:15", home.Find("LeftRoot/KillInfoPanel/InfoList/Desc1/Time").GetComponent<UILabel>().text);
        Game.Click(home.GetComponent<AttributeList>().m_lstUIButton[3].gameObject);
        // The third tab, captioned Free Boss, lists its free boss (WorldBoss 11001, class group 110) and tells the
        // day's free challenges and the extra ones.
        Assert.EndsWith("Free Boss", tabs.GetChild(2).GetComponent<AttributeList>().m_lstGameObj[2].GetComponent<UILabel>().text);
        Transform free = TabPage(tabs, 2, "FreeBossPanel");
        Assert.Equal("11001", free.Find("LeftRoot/LeftList/Scroll View/List").GetChild(0).name);
        Assert.Equal("Lv.1", free.Find("LeftRoot/LeftList/Scroll View/List/11001/BossLevel").GetComponent<UILabel>().text);
        Assert.Equal("Free challenges left today: [34BA45]3[-]", free.Find("LeftBottomRoot/Tips").GetComponent<UILabel>().text);
        Assert.Equal("Extra challenges: [34BA45]2[34BA45]/2[-][-]", free.GetComponent<AttributeList>().m_lstLabel[1].text);
        Assert.Equal(20001, DropId(free.GetComponent<AttributeList>().m_lstGameObj[5]));
        Game.Click(tabs.GetChild(1).gameObject);
        Assert.True(Game.FramesUntil(() => Game.Find(Page) != null, 300), "the world boss page did not come back");
        Game.Click(Game.Find(Page).GetComponent<AttributeList>().m_lstUIButton[5].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.NewWorldBossUI), 100), "the go button did not close the boss window");
        Obj_MainPlayer player = ObjManager.Instance.MainPlayer;
        Assert.True(Game.FramesUntil(() => !player.IsMoving && Vector3.Distance(player.Position, new Vector3(10f, player.Position.y, 20f)) <= 4.6f, 300), "the player did not walk to the boss");

        // The personal boss page's enter (challenge) takes the player into the boss's scene (301), whose won end
        // shows the copy-scene end window's win panel; its return leads back to the start scene.
        Assert.True(UIManager.ShowUI(UIInfo.NewWorldBossUI));
        Assert.True(Game.FramesUntil(() => Game.Find(Page) != null, 300), "the boss window did not open again");
        tabs = Game.Find("PopUIRoot/WorldBossUI/UICommonRightDiamondTabs1").GetComponent<AttributeList>().m_lstGameObj[1].transform;
        Game.Click(TabPage(tabs, 3, "PersonBossPanel").GetComponent<AttributeList>().m_lstUIButton[2].gameObject);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.RunningScene == 301 && !LoadingWindow.IsLoading, 600), "the boss scene did not load");
        AttributeList end = Job21CopySceneTests.ShownEndPanel<TowerNormalWinPanel>();
        Assert.True(Game.FramesUntil(() => end.m_lstGameObj[7].activeSelf, 300), "the win panel's return did not show");
        Game.Click(end.m_lstGameObj[16]);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.RunningScene == Game.FirstScene && !LoadingWindow.IsLoading, 600), "the way back did not load");
    }

    [Fact]
    public void AFollowAfterFlippingToTheHomeTabAndBackShowsOneBox()
    {
        // The home page, hidden by the world tab, drops its attention handler (its OnDisable), so one follow on the
        // world page asks once and shows one box; the world page, shown again, still marks the boss followed.
        Game.EnterScene();
        WorldBossData bosses = GameManager.gameManager.PlayerDataPool.WorldBossData;
        Assert.True(Game.FramesUntil(() => bosses.DicWorldBossDataKeys.Contains(101), 300), "the world boss list did not arrive");
        OpenByActivityWindow();
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.NewWorldBossUI), 300), "the boss window did not open");
        Transform tabs = Game.Find("PopUIRoot/WorldBossUI/UICommonRightDiamondTabs1").GetComponent<AttributeList>().m_lstGameObj[1].transform;
        TabPage(tabs, 0, "HomeBossPanel");
        Transform page = TabPage(tabs, 1, "WorldBossPanel");
        GameObject follow = page.GetComponent<AttributeList>().m_lstUIButton[6].gameObject;
        if (bosses.IsAttentioned(101))
        {
            Game.Click(follow);
            Assert.True(Game.FramesUntil(() => !bosses.IsAttentioned(101), 300), "the boss is still followed");
        }
        int asks = ServerLog.Count("CG_AttentionWorldBoss_Ask");
        int boxes = ServerLog.Printed("[MessageBox] Followed: you will be told when this boss appears");
        Game.Click(follow);
        Assert.True(Game.FramesUntil(() => bosses.IsAttentioned(101), 300), "the boss is not followed");
        Assert.Equal(asks + 1, ServerLog.Count("CG_AttentionWorldBoss_Ask"));
        Assert.Equal(boxes + 1, ServerLog.Printed("[MessageBox] Followed: you will be told when this boss appears"));
        Assert.True(page.Find("RightRoot/Attention/AttentionSprite").gameObject.activeSelf);
        Game.Click("MessageUIRoot/MessageBox/OKButton");
        // Unfollowed again, as the other tests find the boss.
        Game.Click(follow);
        Assert.True(Game.FramesUntil(() => !bosses.IsAttentioned(101), 300), "the boss is still followed");
        UIManager.CloseUI(UIInfo.NewWorldBossUI);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.NewWorldBossUI), 100), "the boss window did not close");
        Game.CloseActivityWindow();
    }

    [Fact]
    public void TheBossInfoButtonsTipListsTheBossesFiveStatsAsPlainValues()
    {
        Game.EnterScene();
        OpenByActivityWindow();
        Assert.True(Game.FramesUntil(() => Game.Find(Page) != null, 300), "the boss window's world boss page did not open");
        Game.Click(Game.Find(Page).GetComponent<AttributeList>().m_lstUIButton[1].gameObject);
        // WorldBoss 101's HP, attack, defense, hit and dodge, each under its name as a plain number.
        Assert.Equal(new[] { "[ffeac5]HP  [FBFFFF]500000", "[ffeac5]Attack  [FBFFFF]1200", "[ffeac5]Defense  [FBFFFF]800", "[ffeac5]Hit  [FBFFFF]300", "[ffeac5]Dodge  [FBFFFF]150" }, BossTipLines());
        UIManager.CloseUI(UIInfo.BossAttrUI);
        UIManager.CloseUI(UIInfo.NewWorldBossUI);
        Assert.True(Game.FramesUntil(() => Game.Find(Page) == null, 100), "the boss window did not close");
        Game.CloseActivityWindow();
        // The free page's shop button opens the shop (EUIModuleId.UIM_QitXQ), not the combat pet window (0).
        Assert.True(UIManager.ShowUI(UIInfo.NewWorldBossUI));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.NewWorldBossUI), 300), "the boss window did not open again");
        Transform tabs = Game.Find("PopUIRoot/WorldBossUI/UICommonRightDiamondTabs1").GetComponent<AttributeList>().m_lstGameObj[1].transform;
        Game.Click(TabPage(tabs, 2, "FreeBossPanel").GetComponent<AttributeList>().m_lstUIButton[4].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen((int)EUIModuleId.UIM_QitXQ), 100), "the shop did not open");
        Assert.False(Game.IsOpen(0));
        UIManager.CloseUI((int)EUIModuleId.UIM_QitXQ);
        Assert.True(Game.FramesUntil(() => Game.Find("PopUIRoot/WorldBossUI/MainPanel/FreeBossPanel(Clone)") != null, 100), "the boss window did not come back on its free page");
        UIManager.CloseUI(UIInfo.NewWorldBossUI);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.NewWorldBossUI), 100), "the boss window did not close");
    }

    [Fact]
    public void ThePersonalBossPagesInfoButtonListsItsBossesFiveStats()
    {
        Game.EnterScene();
        OpenByActivityWindow();
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.NewWorldBossUI), 300), "the boss window did not open");
        Transform tabs = Game.Find("PopUIRoot/WorldBossUI/UICommonRightDiamondTabs1").GetComponent<AttributeList>().m_lstGameObj[1].transform;
        Game.Click(TabPage(tabs, 3, "PersonBossPanel").GetComponent<AttributeList>().m_lstUIButton[1].gameObject);
        // WorldBoss 301's HP, attack, defense, hit and dodge, under the same names as the world boss page's.
        Assert.Equal(new[] { "[ffeac5]HP  [FBFFFF]200000", "[ffeac5]Attack  [FBFFFF]600", "[ffeac5]Defense  [FBFFFF]400", "[ffeac5]Hit  [FBFFFF]200", "[ffeac5]Dodge  [FBFFFF]100" }, BossTipLines());
        UIManager.CloseUI(UIInfo.BossAttrUI);
        // Its recharge button opens the recharge window (881) in the boss window's place; closed by its title's close, the boss
        // window comes back on the personal page, the tab (4) that page cached (EViewType.EVT_BossPanel).
        Game.Click(Game.Find("PopUIRoot/WorldBossUI/MainPanel/PersonBossPanel(Clone)").GetComponent<AttributeList>().m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(881), 100), "the recharge window did not open");
        Game.Click("PopUIRoot/RMBRechargeMainPanel/GameObj0/GameObj2");
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(881) && Game.IsOpen(UIInfo.NewWorldBossUI), 100), "the boss window did not come back");
        Assert.True(Game.FramesUntil(() => Game.Find("PopUIRoot/WorldBossUI/MainPanel/PersonBossPanel(Clone)") != null, 100), "the boss window did not come back on its personal page");
        Assert.Null(Game.Find(Page));
        UIManager.CloseUI(UIInfo.NewWorldBossUI);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.NewWorldBossUI), 100), "the boss window did not close");
        Game.CloseActivityWindow();
        // The free page's first-recharge button opens the first-recharge window (UIWindowId 8001) in the boss window's place.
        Assert.True(UIManager.ShowUI(UIInfo.NewWorldBossUI));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.NewWorldBossUI), 300), "the boss window did not open again");
        tabs = Game.Find("PopUIRoot/WorldBossUI/UICommonRightDiamondTabs1").GetComponent<AttributeList>().m_lstGameObj[1].transform;
        Game.Click(TabPage(tabs, 2, "FreeBossPanel").GetComponent<AttributeList>().m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIWindowId.UW_1st_Recharge_NewVersion), 100), "the first-recharge window did not open");
        UIManager.CloseUI(UIWindowId.UW_1st_Recharge_NewVersion);
        // The boss window comes back on the free page, the tab that page cached (UIWindowId.UW_Main_Copy).
        Assert.True(Game.FramesUntil(() => Game.Find("PopUIRoot/WorldBossUI/MainPanel/FreeBossPanel(Clone)") != null, 100), "the boss window did not come back on its free page");
        Assert.Equal("Free challenges left today: [34BA45]3[-]", Game.Find("PopUIRoot/WorldBossUI/MainPanel/FreeBossPanel(Clone)/LeftBottomRoot/Tips").GetComponent<UILabel>().text);
        UIManager.CloseUI(UIInfo.NewWorldBossUI);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.NewWorldBossUI), 100), "the boss window did not close");
        UIManager.CloseUI(UIInfo.NewWorldBossUI);
    }

    [Fact]
    public void TheFreeBossPagesGoTakesThePlayerIntoTheBossSceneAndBack()
    {
        // The free page's go (WorldBoss 11001, never killed, so no count is asked) is answered with the boss scene (301),
        // whose won end shows the win panel; its return leads back to the start scene.
        GoesIntoTheBossSceneAndBack(2, "FreeBossPanel", 2, "free");
    }

    [Fact]
    public void TheHomeBossPagesGoTakesThePlayerIntoTheBossSceneAndBack()
    {
        // The home page's go (its floor-1 boss, WorldBoss 201) is answered with the boss scene (301), whose won end
        // shows the win panel; its return leads back to the start scene.
        GoesIntoTheBossSceneAndBack(0, "HomeBossPanel", 4, "home");
    }

    [Fact]
    public void ThePersonalBossPagesChallengeInATeamLeavesTheTeamAndGoesOnToTheBoss()
    {
        // In a team (built as the MoDuo window's team button offers), the personal page's challenge asks to leave the
        // team first (text 1062); its OK leaves it and, once the server tells that the team is left, goes on to the boss:
        // the boss scene (301), whose won end shows the win panel, whose return leads back.
        Game.EnterScene();
        ActivityItem moDuo = Game.ActivityRow(47);
        Game.Click(moDuo.GetAttrList().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(301), 100), "the MoDuo window did not open");
        Game.Click(ComponentFactory.Inst.GetComponent<MoDuoDSLogic>(UIManager.GetUIByUIInfo(301)).GetAttrList().m_lstUIButton[1].gameObject);
        Game.Click("MessageUIRoot/MessageBox/OKButton");
        Assert.True(Game.FramesUntil(() => ObjManager.Instance.MainPlayer.IsTeamLeader() && Game.IsOpen(UIInfo.TeamRootUI), 300), "no team was built");
        Game.Click("PopUIRoot/Team/CloseBtn");
        // As the leader, the MoDuo window's auto button opens the team window and closes the window; the activity window
        // it was opened from does not come back over the team window.
        Game.Click(Game.ActivityRow(47).GetAttrList().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(301), 100), "the MoDuo window did not open");
        Game.Click(ComponentFactory.Inst.GetComponent<MoDuoDSLogic>(UIManager.GetUIByUIInfo(301)).GetAttrList().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.TeamRootUI) && !Game.IsOpen(301), 100), "the auto button opened no team window");
        Game.FramesUntil(() => Game.IsOpen(Game.ActivityWindowUI), 30);
        Assert.True(Game.IsOpen(UIInfo.TeamRootUI) && !Game.IsOpen(Game.ActivityWindowUI), "the activity window came back over the team window");
        Game.Click("PopUIRoot/Team/CloseBtn");
        OpenByActivityWindow();
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.NewWorldBossUI), 300), "the boss window did not open");
        Transform tabs = Game.Find("PopUIRoot/WorldBossUI/UICommonRightDiamondTabs1").GetComponent<AttributeList>().m_lstGameObj[1].transform;
        int asks = ServerLog.Count("CG_RequestGoToWorldBoss");
        Game.Click(TabPage(tabs, 3, "PersonBossPanel").GetComponent<AttributeList>().m_lstUIButton[2].gameObject);
        Assert.Equal("You are in a team. Leave the team to match alone?", Game.Find("MessageUIRoot/MessageBox/Content/Text").GetComponent<UILabel>().text);
        Game.Click("MessageUIRoot/MessageBox/OKButton");
        Assert.True(Game.FramesUntil(() => !ObjManager.Instance.MainPlayer.IsInTeam(), 300), "the team was not left");
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.RunningScene == 301 && !LoadingWindow.IsLoading, 600), "the personal boss's challenge did not go on to the boss scene");
        Assert.Equal(asks + 1, ServerLog.Count("CG_RequestGoToWorldBoss"));
        AttributeList end = Job21CopySceneTests.ShownEndPanel<TowerNormalWinPanel>();
        Assert.True(Game.FramesUntil(() => end.m_lstGameObj[7].activeSelf, 300), "the win panel's return did not show");
        Game.Click(end.m_lstGameObj[16]);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.RunningScene == Game.FirstScene && !LoadingWindow.IsLoading, 600), "the way back did not load");
    }

    /// <summary>
    /// Opens the boss window, clicks the go button (its button nButton) of the page on tab nTab, and sees the boss scene (301)
    /// load, its won end show the win panel and the panel's return lead back to the start scene.
    /// </summary>
    private static void GoesIntoTheBossSceneAndBack(int nTab, string page, int nButton, string boss)
    {
        Game.EnterScene();
        OpenByActivityWindow();
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.NewWorldBossUI), 300), "the boss window did not open");
        Transform tabs = Game.Find("PopUIRoot/WorldBossUI/UICommonRightDiamondTabs1").GetComponent<AttributeList>().m_lstGameObj[1].transform;
        Game.Click(TabPage(tabs, nTab, page).GetComponent<AttributeList>().m_lstUIButton[nButton].gameObject);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.RunningScene == 301 && !LoadingWindow.IsLoading, 600), "the " + boss + " boss's go did not enter the boss scene");
        AttributeList end = Job21CopySceneTests.ShownEndPanel<TowerNormalWinPanel>();
        Assert.True(Game.FramesUntil(() => end.m_lstGameObj[7].activeSelf, 300), "the win panel's return did not show");
        Game.Click(end.m_lstGameObj[16]);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.RunningScene == Game.FirstScene && !LoadingWindow.IsLoading, 600), "the way back did not load");
    }

    [Fact]
    public void TheRankingWindowsBossKillTabShowsTheFirstKillPage()
    {
        // The opening-period ranking window (UIDef.KaiFuPaiHang2, the top-left menu's ranking entry, its tab 0 KaiFuActivityData's boss-kill tab) shows on that
        // tab the first-kill page (BossFirstKillPanel), whose time line tells that the event (ClientConfig 8001: 7 days
        // from the opening day) has ended; the level tab hides it again.
        Game.EnterScene();
        Game.Click("BaseUIRoot/NewMainUI/GameObj2/GameObj0/KaiFuPaiHang");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIDef.KaiFuPaiHang2), 100), "the ranking window did not open");
        AttributeList attrs = UIManager.GetUIByUIInfo(UIDef.KaiFuPaiHang2).GetComponent<AttributeList>();
        Game.Click(attrs.m_lstUIButton[0].gameObject);
        GameObject page = attrs.m_lstGameObj[2];
        Assert.True(page.activeSelf, "the boss-kill tab shows no first-kill page");
        Assert.NotNull(ComponentFactory.Inst.GetComponent(page, "BossFirstKillPanel"));
        Assert.False(attrs.m_lstGameObj[0].activeSelf);
        Assert.True(Game.FramesUntil(() => page.GetComponent<AttributeList>().m_lstLabel[2].text == "The event has ended", 100), "the first-kill page's time line is blank");
        Assert.Equal("First kill time: 2025/01/02 10:00:00", page.GetComponent<AttributeList>().m_lstLabel[3].text);
        // It lists its first-kill boss (WorldBoss 101, shown on that page), selected with its name and its first-kill
        // reward (Spirit Stone x50); unclaimed after the claim days it is missed. Its claim is answered: claimed.
        AttributeList kill = page.GetComponent<AttributeList>();
        Assert.Equal("101", kill.m_lstGameObj[2].transform.GetChild(0).name);
        Assert.Equal("Demon Lord", kill.m_lstLabel[0].text);
        Assert.Equal("50", ComponentFactory.Inst.GetComponent<UIItemCtrl>(kill.m_lstGameObj[6].transform.GetChild(0).Find("SquareItemBig").gameObject).m_ItemCount.text);
        Assert.True(kill.m_lstGameObj[13].activeSelf);
        Game.Click(kill.m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => kill.m_lstGameObj[12].activeSelf, 300), "the first-kill claim was not answered");
        Assert.False(kill.m_lstGameObj[13].activeSelf);
        Game.Click(attrs.m_lstUIButton[1].gameObject);
        Assert.False(page.activeSelf);
        Assert.True(attrs.m_lstGameObj[0].activeSelf);
        // Back on the boss-kill tab, the killer's name (Liu, a link) asks for his profile, which opens the other player's
        // profile window (68) in the ranking window's place; closing it brings the ranking window back.
        Game.Click(attrs.m_lstUIButton[0].gameObject);
        Assert.Equal("[34BA45][url=0_9001][u]Liu[/u][/url][-]", kill.m_lstLabel[4].text);
        Game.Click(kill.m_lstLabel[4].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(68), 300), "the first killer's profile did not open");
        Assert.Equal("Liu", UIManager.GetUIByUIInfo(68).GetComponent<AttributeList>().m_lstLabel[0].text);
        UIManager.CloseUI(68);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIDef.KaiFuPaiHang2), 300), "closing the profile did not bring the ranking window back");
        UIManager.CloseUI(UIDef.KaiFuPaiHang2);
    }

    [Fact]
    public void AWorldBossDyingWhileItsPageIsOpenTurnsItsRowDead()
    {
        // The server's death of boss 101 (GC_WorldBossDie, back in four minutes) redraws its row on the open world boss page:
        // dead, with its respawn countdown; the scene's refresh (GC_WorldBossRefresh) brings it back alive.
        Game.EnterScene();
        WorldBossData bosses = GameManager.gameManager.PlayerDataPool.WorldBossData;
        Assert.True(Game.FramesUntil(() => bosses.DicWorldBossDataKeys.Contains(101), 300), "the world boss list did not arrive");
        OpenByActivityWindow();
        Assert.True(Game.FramesUntil(() => Game.Find(Page) != null, 300), "the boss window's world boss page did not open");
        Transform row = Game.Find(Page).transform.Find("LeftRoot/LeftList/Scroll View/List/101");
        Assert.True(row.Find("Alive").gameObject.activeSelf);
        Game.ChatLine("bossdie", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => bosses.IsBossDie(101), 300), "the boss did not die");
        Assert.True(Game.FramesUntil(() => row.Find("Die").gameObject.activeSelf, 100), "the open page's row did not turn dead");
        Assert.False(row.Find("Alive").gameObject.activeSelf);
        Assert.Equal("Demon LordLv.1", row.Find("Die/Name").GetComponent<UILabel>().text);
        Assert.True(row.Find("CountDown").gameObject.activeSelf);
        Assert.StartsWith("00:0", row.Find("CountDown").GetComponent<UILabel>().text);
        Game.ChatLine("bossup", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => !bosses.IsBossDie(101) && row.Find("Alive").gameObject.activeSelf, 300), "the boss's row did not come back alive");
        Assert.False(row.Find("Die").gameObject.activeSelf);
        UIManager.CloseUI(UIInfo.NewWorldBossUI);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.NewWorldBossUI), 100), "the boss window did not close");
        Game.CloseActivityWindow();
    }

    [Fact]
    public void AWorldBossesFirstKillShowsTheLikePromptWhoseLikeIsAnswered()
    {
        // The server's first kill of boss 101 (GC_WorldBossDie, IsFirstKill) shows, for a player of ClientConfig 8004's level,
        // the main UI's first-kill like prompt (BossFirstKillLike, WorldBossLike 101): the boss and its first killer, Liu;
        // its like (CG_BossFirstKillLike_Ask) is answered and the prompt closes.
        Game.EnterScene();
        WorldBossData bosses = GameManager.gameManager.PlayerDataPool.WorldBossData;
        Assert.True(Game.FramesUntil(() => bosses.DicWorldBossDataKeys.Contains(101), 300), "the world boss list did not arrive");
        const string Root = "BaseUIRoot/NewMainUI/GameObj3/LimitActivityRoot";
        Game.ChatLine("bossfirst", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => bosses.IsBossDie(101), 300), "the boss did not die");
        GameObject prompt = Game.Find(Root + "/BossFirstKill");
        Assert.True(Game.FramesUntil(() => prompt.activeInHierarchy, 100), "the first-kill like prompt did not show");
        AttributeList like = Game.Find(Root).GetComponent<AttributeList>();
        Assert.Equal("Demon Lord Lv.1", like.m_lstLabel[0].text);
        Assert.Equal("Liu made the first kill", like.m_lstLabel[1].text);
        int asks = ServerLog.Count("CG_BossFirstKillLike_Ask");
        Game.Click(like.m_lstUIButton[5].gameObject);
        Assert.True(Game.FramesUntil(() => !prompt.activeSelf, 300), "the like was not answered");
        Assert.Equal(asks + 1, ServerLog.Count("CG_BossFirstKillLike_Ask"));
        Game.ChatLine("bossup", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => !bosses.IsBossDie(101), 300), "the boss did not come back");
    }

    [Fact]
    public void ThePiaoMiaoBroadcastsLinkOpensThePiaoMiaoPageListingItsBoss()
    {
        // The chat line "piaomiao" opens function 2 (FunctionEnum.mats_boss) and brings the PiaoMiao sanctum's refresh
        // broadcast (SystemType 45); its Go link (EChatUrlType.OpenWorldBossUI, tab 7), clicked in the chat bar, opens the
        // boss window on its PiaoMiao page (UISubPanelPath 807), which lists its floor-1 boss (WorldBoss 7001, class 701).
        Game.EnterScene();
        byte[] functions = GameManager.gameManager.PlayerDataPool.FunctionOpen;
        Game.ChatLine("piaomiao", Game.WorldChannel);
        UILabel link = null;
        Assert.True(Game.FramesUntil(() => (link = Game.Find("BaseUIRoot/NewMainUI/GameObj4/ChatUI").GetComponentsInChildren<UILabel>().FirstOrDefault(l => l.text.Contains("[url=" + (int)EChatUrlType.OpenWorldBossUI + "_7]"))) != null, 300), "the chat bar shows no PiaoMiao broadcast link");
        Game.Click(link.gameObject);
        const string PiaoMiao = "PopUIRoot/WorldBossUI/MainPanel/PiaoMiaoShengDianPanel(Clone)";
        Assert.True(Game.FramesUntil(() => Game.Find(PiaoMiao) != null, 300), "the link did not open the PiaoMiao page");
        AttributeList page = Game.Find(PiaoMiao).GetComponent<AttributeList>();
        Transform list = page.m_lstGameObj[2].transform;
        Assert.Equal("7001", list.GetChild(0).name);
        Assert.Equal("Demon LordLv.1", list.Find("7001/Alive/Name").GetComponent<UILabel>().text);
        // Its challenges left today (VIPLimit 14 at VIP 0); its go button asks for the boss and closes the window.
        Assert.Equal("Challenges left today: 1", page.m_lstLabel[1].text);
        int asks = ServerLog.Printed("recv CG_RequestGoToWorldBoss {\"BossId\":7001");
        Game.Click(page.m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.NewWorldBossUI), 100), "the go button did not close the boss window");
        Assert.Equal(asks + 1, ServerLog.Printed("recv CG_RequestGoToWorldBoss {\"BossId\":7001"));
        // Function 2 closed again, as the later tests find it.
        GC_SyncFunctionOpen_Handler.Execute(new GC_SyncFunctionOpen { FunctionOpenData = functions });
    }

    /// <summary>The item id of a boss page's drop list's first cell.</summary>
    private static int DropId(GameObject grid)
    {
        return ComponentFactory.Inst.GetComponent<UIItemCtrl>(grid.transform.GetChild(0).gameObject).Item.ItemId;
    }

    /// <summary>Clicks the boss window's tab and waits for its page.</summary>
    private static Transform TabPage(Transform tabs, int tab, string page)
    {
        string path = "PopUIRoot/WorldBossUI/MainPanel/" + page + "(Clone)";
        Game.Click(tabs.GetChild(tab).gameObject);
        Assert.True(Game.FramesUntil(() => Game.Find(path) != null, 300), "the tab's page " + page + " did not open");
        return Game.Find(path).transform;
    }
}
