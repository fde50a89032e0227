using System.Linq;
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;
using Xunit;

// Job 25 growth systems: talents and destiny (the te zhi trait test is in Job25TeZhiTests).
public class Job25GrowthTests
{
    /// <summary>
    /// Talents in the talent window (TianFuUI, page 6 of the skill window SkillLevelUpRoot, UI 17,
    /// opened by the function menu's skill entry, its talent tab clicked): it shows branch 1's first
    /// talent, 101 (max level 2, no condition); its level-up button raises it and the window redraws
    /// with the server's answer (level 1, 2 points left, 1 point in branch 1). TianFuData's rules:
    /// talent 102 (branch 2) needs 2 points spent in branch 1; after 101's second level it is at its
    /// maximum and 102 unlocks; in the reopened window (its pages loaded afresh) branch 2's button
    /// selects 102 and its level-up spends the last point, after which nothing can be raised; its reset, paid
    /// (no Talent Reset Scroll in the bag), gives the 3 points back.
    /// </summary>
    [Fact]
    public void TheTalentWindowRaisesATalentAndRedrawsAndPointsAreSpentUntilItsMaxAndUnlockTheTalentThatNeedsItsBranch()
    {
        Game.EnterScene();
        TianFuData talents = GameManager.gameManager.PlayerDataPool.TianFuData;
        Assert.True(Game.FramesUntil(() => talents.UnusePoint == 3, 300), "the talent points did not arrive");
        Assert.False(talents.CanLevelUp(102));

        AttributeList page = OpenTalentPage();
        UILabel level = page.m_lstGameObj[43].GetComponent<UILabel>();
        UILabel points = page.m_lstGameObj[53].GetComponent<UILabel>();
        Assert.Equal("Talent101", page.m_lstGameObj[42].GetComponent<UILabel>().text);
        Assert.Equal("[F93F4C]0/2[-]", level.text);
        Assert.Equal("3", points.text);

        Game.Click(page.m_lstGameObj[54]);
        Assert.True(Game.FramesUntil(() => points.text == "2", 300), "the talent window did not redraw");
        Assert.Equal("[34BA45]1/2[-]", level.text);
        Assert.Equal("(1)", page.m_lstGameObj[0].GetComponent<UILabel>().text);
        Assert.Equal("1/2", page.m_lstGameObj[11].transform.Find("Level").GetComponent<UILabel>().text);
        Assert.False(talents.CanLevelUp(102));
        CloseSkillWindow();

        // The server's answer to a second raise of 101 (the stand-in answers every raise of 101 alike).
        GC_LevelUpTianFu_RetHandler.Execute(LevelUp(101, 2, 1));
        Assert.False(talents.CanLevelUp(101));
        Assert.True(talents.CanLevelUp(102));

        page = OpenTalentPage();
        Game.Click(page.m_lstGameObj[3].transform.GetChild(1).gameObject);
        Assert.Equal("Talent102", page.m_lstGameObj[42].GetComponent<UILabel>().text);
        Game.Click(page.m_lstGameObj[54]);
        Assert.True(Game.FramesUntil(() => page.m_lstGameObj[53].GetComponent<UILabel>().text == "0", 300), "the last point was not spent");
        Assert.Equal(3, talents.GetTypePoint(1) + talents.GetTypePoint(2));
        Assert.False(talents.CanLevelUp(102));
        Assert.False(talents.CanAnyLevelUp());
        CloseSkillWindow();

        // The reset button's panel, with no Talent Reset Scroll in the bag, asks to pay for it; paid, the points come back.
        page = OpenTalentPage();
        Game.Click(page.transform.Find("LeftList/ResetBtn").gameObject);
        Game.Click(page.m_lstGameObj[57].transform.Find("OKBtn").gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.MessageBoxBasic), 100), "the reset asked nothing");
        Game.Click("MessageUIRoot/MessageBox/OKButton");
        Assert.True(Game.FramesUntil(() => page.m_lstGameObj[53].GetComponent<UILabel>().text == "3", 300), "the reset did not give the points back");
        Assert.Equal(0, talents.GetTypePoint(1) + talents.GetTypePoint(2));
        CloseSkillWindow();
    }

    /// <summary>
    /// The destiny window (DestinyUI, UI 506), opened by the function menu's destiny entry (minimap
    /// button 2, entry 35), loads its model scene, whose camera carries the host's DestinyCamera, and
    /// switches to the fate chart page: its models shown and the title that follows the camera's turn
    /// to the page, with its class-1 DestinyBase node (101, Chart) in the chart's grid; its star map tab, while the star map's unlock movie is due, hides the models, and once
    /// the movie is marked seen shows its star map page (1003, DestinyUI_Galaxy); its spirit tab, the same way, its spirit
    /// page (1004, DestinyUI_Spirit) with its class-3 node (301, Spirit: EDestinyType.Old_Spirit), whose click opens its detail (its
    /// five temper slots, its skill, DestinySkill 1, and its ice attack requirement), its MingYuan button telling that
    /// function 2 is not open (FunctionBase 2's locked tip), its temper and level-up buttons on the locked node naming the node's
    /// copy scene (CopySceneLimit 998, Spirit Trial) in their tips (160032, 160020), its MingHun button showing the level-up label (160017); the menu entry
    /// reads Destiny; its fate chart tab switches back to them. The locked node's challenge (Button5) starts its trial, won
    /// at once: the win panel (ArtifactWinPanel) names the node and tells it unlocked, and its countdown leads back to the
    /// start scene; in the reopened window the node's click shows it unlocked (no lock seal, its level panel, level 1). After
    /// the fate chart tab and the spirit tab again, its break-out (Button9, DestinyBaseLevelUp 301002) comes back on the page
    /// shown a second time: level 2.
    /// </summary>
    [Fact]
    public void TheDestinyWindowFromTheMenuSwitchesBetweenItsFateChartAndStarMap()
    {
        Game.EnterScene();
        AttributeList entry = Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_DestinyUI);
        Assert.Equal("Destiny", entry.m_lstLabel[0].text);
        Game.Click(entry.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => GameObject.Find(FateChartModels) != null, 100), "the destiny window did not show the fate chart");
        Assert.Equal("Title_01", Game.Find("PopUIRoot/DestinyUI/GameObj2").GetComponent<UISprite>().spriteName);
        Assert.Equal("Chart", Game.Find("PopUIRoot/DestinyUI/Panel/DestinyUI_NatalChart(Clone)/GameObj26/101/GameObj0").GetComponent<UILabel>().text);

        Game.Click("PopUIRoot/DestinyUI/Right/Galaxy/Button4");
        Assert.Null(GameObject.Find(FateChartModels));
        Game.Click(Game.Find("PopUIRoot/DestinyUI/Right/Galaxy/Button4"));
        Assert.True(Game.FramesUntil(() => ComponentFactory.Inst.GetComponentsInChildren<DestinyUI_Galaxy>(UIManager.GetUIByUIInfo(UIInfo.DestinyUI)).Exists(p => p.gameObject.activeInHierarchy), 100), "the star map tab did not show its page");
        Game.Click("PopUIRoot/DestinyUI/Right/YuanShen/Button5");
        Game.Click(Game.Find("PopUIRoot/DestinyUI/Right/YuanShen/Button5"));
        Assert.True(Game.FramesUntil(() => ComponentFactory.Inst.GetComponentsInChildren<DestinyUI_Spirit>(UIManager.GetUIByUIInfo(UIInfo.DestinyUI)).Exists(p => p.gameObject.activeInHierarchy), 100), "the spirit tab did not show its page");
        Assert.Equal("Spirit", Game.Find(Spirit + "GameObj26/301/GameObj0").GetComponent<UILabel>().text);
        GameObject spiritSkill = Game.Find(Spirit + "GameObj5");
        Assert.NotNull(spiritSkill);
        Assert.False(spiritSkill.GetComponent<UIButton>().isEnabled);
        Game.Click(Spirit + "GameObj26/301");
        Assert.Equal("Iron Body", Game.Find(Spirit + "Label8").GetComponent<UILabel>().text);
        Assert.Equal("Ice attack 0/0 reached", Game.Find(Spirit + "Label11").GetComponent<UILabel>().text);
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        Game.Click(Spirit + "Button2");
        Assert.Equal("Tempering is not open yet", tips.DequeueTips().Message);
        Game.Click(Spirit + "Button12");
        Assert.Equal("Clear Spirit Trial first to temper", tips.DequeueTips().Message);
        Game.Click(Spirit + "Button9");
        Assert.Equal("Clear Spirit Trial first to level up", tips.DequeueTips().Message);
        Game.Click(Spirit + "Button1");
        Assert.Equal("Level Up", Game.Find(Spirit + "Label6").GetComponent<UILabel>().text);
        Game.Click("PopUIRoot/DestinyUI/Right/MingPan/Button1");
        Assert.NotNull(GameObject.Find(FateChartModels));
        Game.Click("PopUIRoot/DestinyUI/Button0");
        Assert.False(Game.IsOpen(UIInfo.DestinyUI));
        Job28FunctionOpenTests.CloseMenu();

        OpenSpiritNode();
        Game.Click(Spirit + "Button5");
        AttributeList end = Job21CopySceneTests.ShownEndPanel<ArtifactWinPanel>();
        Assert.Equal(new[] { "Spirit", "Spirit gained", "Leave (10)", "Destiny node unlocked" }, new[] { 1, 2, 4, 5 }.Select(i => end.m_lstLabel[i].text));
        WaitTheWayBack(true);
        OpenSpiritNode();
        Assert.True(Game.Find(Spirit + "GameObj1").activeInHierarchy);
        Assert.Null(Game.Find(Spirit + "GameObj4"));
        UILabel level = Game.Find(Spirit + "GameObj12").transform.GetChild(0).Find("CurValue").GetComponent<UILabel>();
        Assert.Equal("1", level.text);
        Game.Click("PopUIRoot/DestinyUI/Right/MingPan/Button1");
        Game.Click("PopUIRoot/DestinyUI/Right/YuanShen/Button5");
        Assert.True(Game.FramesUntil(() => Game.Find(Spirit + "GameObj26/301") != null, 100), "the spirit tab did not show its page again");
        Game.Click(Spirit + "GameObj26/301");
        Game.Click(Spirit + "Button9");
        Assert.True(Game.FramesUntil(() => level.text == "2", 300), "the page shown again did not show the break-out's answer");
        Game.Click("PopUIRoot/DestinyUI/Button0");
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// The destiny window's fate chart node (DestinyBase 101) opens by its click the node's detail: its five temper slots
    /// (the page's temper root) and its destiny skill (DestinySkill 1, passive 5001) with the combat requirement it meets;
    /// its temper button (Button2) tells that function 6 (EBFO_Destiny_2) is not open (FunctionBase 6's locked tip). The
    /// locked node's challenge (Button5) is won as the spirit node's: the win panel names it, and the reopened window shows
    /// it unlocked (its unlock's scene object, DestinyObjParams 101; level 1).
    /// </summary>
    [Fact]
    public void TheFateChartsNodeShowsItsSkillAndCombatRequirement()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_DestinyUI).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => GameObject.Find(FateChartModels) != null, 100), "the destiny window did not show the fate chart");
        Assert.Equal("Acquired", Game.Find("PopUIRoot/DestinyUI/Panel/DestinyUI_NatalChart(Clone)/GameObj7/0/GameObj8(Clone)/GameObj2").GetComponent<UILabel>().text);
        Assert.Equal("Chaos", Game.Find("PopUIRoot/DestinyUI/Panel/DestinyUI_NatalChart(Clone)/GameObj7/4/GameObj8(Clone)/GameObj2").GetComponent<UILabel>().text);
        Game.Click("PopUIRoot/DestinyUI/Panel/DestinyUI_NatalChart(Clone)/GameObj26/101");
        Assert.Equal("Iron Body", Game.Find("PopUIRoot/DestinyUI/Panel/DestinyUI_NatalChart(Clone)/Label8").GetComponent<UILabel>().text);
        Assert.Equal("Combat power 0 reached", Game.Find("PopUIRoot/DestinyUI/Panel/DestinyUI_NatalChart(Clone)/Label4").GetComponent<UILabel>().text);
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        Game.Click("PopUIRoot/DestinyUI/Panel/DestinyUI_NatalChart(Clone)/Button2");
        Assert.Equal("Tempering is not open yet", tips.DequeueTips().Message);
        Game.Click(FateChart + "Button5");
        Assert.Equal("Chart", Job21CopySceneTests.ShownEndPanel<ArtifactWinPanel>().m_lstLabel[1].text);
        WaitTheWayBack(false);
        // The way back opens the destiny window again on the fate chart, which plays the node's unlock.
        Assert.True(Game.FramesUntil(() => Game.Find(FateChart + "GameObj26/101") != null && !GameManager.gameManager.TheDestinyManager.Unlocking, 300), "the fate chart's unlock did not end");
        Game.Click(FateChart + "GameObj26/101");
        Assert.Equal("1", Game.Find(FateChart + "GameObj12").transform.GetChild(0).Find("CurValue").GetComponent<UILabel>().text);
        Game.Click("PopUIRoot/DestinyUI/Button0");
        Assert.False(Game.IsOpen(UIInfo.DestinyUI));
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// The star map page's temper panel button (Button2) is function 518's: closed, it tells so (FunctionBase 518's locked
    /// tip). A chat line "temper" opens functions 2, 6 and 518 as the server's function sync does; the button then opens
    /// the panel on the star map's node (DestinyBase 201): its attribute rows (DestinyTemperBase 201) and its five culture slots,
    /// each locked until its temper count (DestinyCultureLevelUp 201001-201005: 2, 4 ...) is reached; the fate chart's opens alike, with its cost item (Hui Ling Dan). On the spirit page the
    /// spirit node, unlocked by its challenge, opens its temper panel (function 2) alike: its temper comes back on the panel,
    /// the first attribute at 25% and the first slot's count half reached; a second temper reaches it, and the slot's tip
    /// (327), telling it ready (160048), cultivates it: it comes back bought, showing its skill (PassiveSkillBase 5001). The
    /// star map's node's challenge is won, its win panel telling the star lit, and its unlock plays on the star map tab.
    /// </summary>
    [Fact]
    public void TheTemperPanelsOpenWithTheTemperFunctionsAndTheUnlockedNodeTempersAndCultivates()
    {
        Game.EnterScene();
        byte[] opened = GameManager.gameManager.PlayerDataPool.FunctionOpen;
        OpenStarMap();
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        Game.Click(StarMap + "Button2");
        Assert.Equal("Tempering is not open yet", tips.DequeueTips().Message);
        Game.Click("PopUIRoot/DestinyUI/Button0");
        Job28FunctionOpenTests.CloseMenu();

        Game.ChatLine("temper", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 518), 300), "the temper functions did not open");
        Assert.True(BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 2) && BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 6));
        OpenStarMap();
        Game.Click(StarMap + "Button2");
        Assert.Null(tips.DequeueTips());
        Assert.Equal("[FBFFFF]H[00000000]HP[-]P：[-]", Game.Find(StarMap + "GameObj18/0/NameLabel").GetComponent<UILabel>().text);
        Assert.Equal(0f, Game.Find(StarMap + "GameObj7/0/GameObj8(Clone)").GetComponent<AttributeList>().m_lstGameObj[3].GetComponent<UIProgressBar>().value);
        // The fate chart's (function 6) opens alike on its node (DestinyTemperBase 101, DestinyCultureLevelUp 101001-101005).
        Game.Click("PopUIRoot/DestinyUI/Right/MingPan/Button1");
        Game.Click(FateChart + "GameObj26/101");
        Game.Click(FateChart + "Button2");
        Assert.Null(tips.DequeueTips());
        Assert.Equal(20011, ComponentFactory.Inst.GetComponentsInChildren<UIItemCtrl>(Game.Find(FateChart.TrimEnd('/')).GetComponent<AttributeList>().m_lstGameObj[19])[0].Item.ItemId);
        // Its attribute list (GameObj18) shows a row a tempered attribute: five.
        Transform rows = Game.Find(FateChart + "GameObj18").transform;
        Assert.Equal(5, Enumerable.Range(0, rows.childCount).Count(i => rows.GetChild(i).gameObject.activeInHierarchy && rows.GetChild(i).Find("NameLabel").GetComponent<UILabel>().text != ""));
        Game.Click("PopUIRoot/DestinyUI/Button0");
        Job28FunctionOpenTests.CloseMenu();

        OpenSpiritNode();
        if (GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(301) == 0)
        {
            Game.Click(Spirit + "Button5");
            Job21CopySceneTests.ShownEndPanel<ArtifactWinPanel>();
            WaitTheWayBack(true);
            OpenSpiritNode();
        }
        // The unlocked node's click opens the panel its red points choose: a break-out's, else the temper panel (its Hui Ling Dan
        // in the bag), which the temper button opens (function 2 open).
        if (!Game.Find("PopUIRoot/DestinyUI/Panel/DestinyUI_Spirit(Clone)").GetComponent<AttributeList>().m_lstGameObj[2].activeInHierarchy)
        {
            Game.Click(Spirit + "Button2");
        }
        Assert.Null(tips.DequeueTips());
        AttributeList slot = Game.Find(Spirit + "GameObj7/0/GameObj8(Clone)").GetComponent<AttributeList>();
        UIProgressBar progress = slot.m_lstGameObj[3].GetComponent<UIProgressBar>();
        Assert.Equal(0f, progress.value);
        Game.Click(Spirit + "Button12");
        Assert.True(Game.FramesUntil(() => progress.value == 0.5f, 300), "the temper did not come back");
        Assert.Equal("[4263DC](25.00%)[-]", Game.Find(Spirit + "GameObj18/0/NextValue").GetComponent<UILabel>().text);
        Game.Click(Spirit + "Button12");
        Assert.True(Game.FramesUntil(() => progress.value == 1f, 300), "the second temper did not come back");
        Game.Click(slot.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(327), 100), "the slot's tip did not open");
        Assert.Equal("Ready to cultivate", UIManager.GetUIByUIInfo(327).GetComponent<AttributeList>().m_lstLabel[11].text);
        // A destiny red point left lit (the slot's cultivate one) goes with the answer's red-point check (Event_DestinyUpRedPoint).
        GameManager.gameManager.UpAndRedPointManager.UpAndRedPointList.Add((int)EUpAndRedPointType.Type_Destiny_CuiYuan);
        Game.Click(UIManager.GetUIByUIInfo(327).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        UISprite skill = slot.m_lstGameObj[7].GetComponent<UISprite>();
        Assert.True(Game.FramesUntil(() => skill.gameObject.activeSelf, 300), "the cultivate did not come back");
        Assert.Equal("passive_5001", skill.spriteName);
        Assert.DoesNotContain((int)EUpAndRedPointType.Type_Destiny_CuiYuan, GameManager.gameManager.UpAndRedPointManager.UpAndRedPointList);
        GameManager.gameManager.PlayerDataPool.FunctionOpen = opened;
        Game.Click("PopUIRoot/DestinyUI/Button0");
        Job28FunctionOpenTests.CloseMenu();

        // The star map's copy of the fate chart hides its node's model (its partner row, DestinyObjParams 1010, found); its
        // node's challenge is won as the others': the win panel tells the star lit (160061).
        OpenStarMap();
        Assert.Null(GameObject.Find("Destiny/DestinyScene/Root/tianming_xingzhen/tianmingluopan1/Root/101/Chart"));
        Game.Click(StarMap + "Button5");
        Assert.Equal("Star node lit", Job21CopySceneTests.ShownEndPanel<ArtifactWinPanel>().m_lstLabel[5].text);
        WaitTheWayBack(false);
        // The way back opens the destiny window again on the fate chart; its star map tab plays the node's unlock (UnlockGalaxy).
        Assert.True(Game.FramesUntil(() => Game.Find("PopUIRoot/DestinyUI/Panel/DestinyUI_NatalChart(Clone)/GameObj26/101") != null, 300), "the way back did not open the destiny window");
        Game.Click("PopUIRoot/DestinyUI/Right/Galaxy/Button4");
        Assert.True(Game.FramesUntil(() => Game.Find(StarMap + "GameObj26/201") != null && !GameManager.gameManager.TheDestinyManager.Unlocking, 300), "the star map's unlock did not end");
        Game.Click("PopUIRoot/DestinyUI/Button0");
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// Waits out a destiny trial's win panel, whose countdown leads back (CG_OptOnCSEnd). The trial stays in scene 10, so the
    /// way back is no scene load (which would close the windows and empty the reopen stack): the destiny window comes back;
    /// closed (close), its close brings the menu back, closed too, so that the main UI shows again.
    /// </summary>
    private static void WaitTheWayBack(bool close)
    {
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.PveCopyEndUI), 450), "the win panel's countdown did not lead back");
        Assert.True(Game.FramesUntil(() => !LoadingWindow.IsLoading, 600), "the way back did not load");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.DestinyUI), 100), "the destiny window did not come back");
        if (close)
        {
            Game.Click("PopUIRoot/DestinyUI/Button0");
            Job28FunctionOpenTests.CloseMenu();
        }
    }

    /// <summary>The destiny window from the function menu on its star map page, the star map's node (201) clicked.</summary>
    private static void OpenStarMap()
    {
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_DestinyUI).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => GameObject.Find(FateChartModels) != null, 100), "the destiny window did not show the fate chart");
        Game.Click("PopUIRoot/DestinyUI/Right/Galaxy/Button4");
        Game.Click(Game.Find("PopUIRoot/DestinyUI/Right/Galaxy/Button4"));
        Assert.True(Game.FramesUntil(() => ComponentFactory.Inst.GetComponentsInChildren<DestinyUI_Galaxy>(UIManager.GetUIByUIInfo(UIInfo.DestinyUI)).Exists(p => p.gameObject.activeInHierarchy), 100), "the star map tab did not show its page");
        Game.Click(StarMap + "GameObj26/201");
    }

    private const string StarMap = "PopUIRoot/DestinyUI/Panel/DestinyUI_Galaxy(Clone)/";

    private const string FateChart = "PopUIRoot/DestinyUI/Panel/DestinyUI_NatalChart(Clone)/";

    /// <summary>
    /// The function menu's blood entry (33, function 519) opens the destiny window on its blood page (1002, DestinyUI_Blood),
    /// which lists its blood (DestinyBloodBase 1) locked; the row's detail unlocks it and then levels it up (DestinyBloodLevelUp
    /// 10001, 10002), each answered by the server stand-in, up to its last level.
    /// </summary>
    [Fact]
    public void TheBloodPageUnlocksAndLevelsUpItsBlood()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_BloodUI).m_lstUIButton[0].gameObject);
        DestinyUI_Blood page = null;
        Assert.True(Game.FramesUntil(() => (page = ComponentFactory.Inst.GetComponentsInChildren<DestinyUI_Blood>(UIManager.GetUIByUIInfo(UIInfo.DestinyUI)).Find(p => p.gameObject.activeInHierarchy)) != null, 100), "the blood entry did not show the blood page");
        AttributeList attr = page.GetAttrList();
        Transform grid = attr.m_lstGameObj[1].transform;
        Assert.True(Game.FramesUntil(() => grid.childCount > 0, 100), "the blood page lists no blood");
        Transform row = grid.GetChild(0);
        Assert.Equal("1", row.name);
        Assert.Equal("Dr", row.Find("NormalName").GetComponent<UILabel>().text);
        Assert.Equal("Not activated", row.Find("LvDes").GetComponent<UILabel>().text);
        Game.Click(row.gameObject);
        Assert.Equal("Dragon Blood", attr.m_lstGameObj[36].GetComponent<UILabel>().text);
        Assert.Equal("Unlock", attr.m_lstGameObj[28].GetComponent<UILabel>().text);
        Game.Click(attr.m_lstUIButton[5].gameObject);
        Assert.True(Game.FramesUntil(() => row.Find("LvDes").GetComponent<UILabel>().text == "Level 1", 300), "the blood was not unlocked");
        Assert.Equal("Level Up", attr.m_lstGameObj[28].GetComponent<UILabel>().text);
        Game.Click(attr.m_lstUIButton[5].gameObject);
        Assert.True(Game.FramesUntil(() => row.Find("LvDes").GetComponent<UILabel>().text == "Level 2", 300), "the blood did not level up");
        Assert.True(Game.FramesUntil(() => !attr.m_lstUIButton[5].gameObject.activeInHierarchy, 100), "the last level left the level button to click");
        Assert.True(attr.m_lstGameObj[23].activeSelf);
        Game.Click("PopUIRoot/DestinyUI/Button0");
        Assert.False(Game.IsOpen(UIInfo.DestinyUI));
        Job28FunctionOpenTests.CloseMenu();
    }

    private const string Spirit = "PopUIRoot/DestinyUI/Panel/DestinyUI_Spirit(Clone)/";

    /// <summary>The destiny window from the function menu on its spirit page, the spirit node (301) clicked.</summary>
    private static void OpenSpiritNode()
    {
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_DestinyUI).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => GameObject.Find(FateChartModels) != null, 100), "the destiny window did not show the fate chart");
        Game.Click("PopUIRoot/DestinyUI/Right/YuanShen/Button5");
        Game.Click(Game.Find("PopUIRoot/DestinyUI/Right/YuanShen/Button5"));
        Assert.True(Game.FramesUntil(() => ComponentFactory.Inst.GetComponentsInChildren<DestinyUI_Spirit>(UIManager.GetUIByUIInfo(UIInfo.DestinyUI)).Exists(p => p.gameObject.activeInHierarchy), 100), "the spirit tab did not show its page");
        Assert.True(Game.FramesUntil(() => !GameManager.gameManager.TheDestinyManager.Unlocking, 300), "the spirit page's unlock did not end");
        Game.Click(Spirit + "GameObj26/301");
    }

    /// <summary>The soul power decompose window (UIInfo row 608) and the Soul Shard it breaks down.</summary>
    private const int SoulPowerDecomposeUI = 608;
    private const int SoulShard = 160030101;

    /// <summary>
    /// The soul power window (SoulPowerPanel, UI 3067), opened by the function menu's soul power entry
    /// (22), shows its first node (11) with that node's level-up row (11001): its level label reads 1, and
    /// no earth soul (none on entering).
    /// </summary>
    [Fact]
    public void TheSoulPowerWindowFromTheMenuShowsItsFirstNodesLevel()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_SoulPower).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_SoulPowerUI), 100), "the soul power window did not open");
        AttributeList window = UIManager.GetUIByUIInfo(EUIID.EUID_SoulPowerUI).GetComponent<AttributeList>();
        UILabel level = window.m_lstLabel[19];
        Assert.True(Game.FramesUntil(() => level.text == "1", 100), "the soul power window did not show its node's level");
        Assert.Equal("0", window.m_lstLabel[44].text);
        UIManager.CloseUI(EUIID.EUID_SoulPowerUI);
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// The soul power window's attribute button, no soul power activated (none on entering), tells so in words;
    /// its activate button activates the node it opens on (11, which asks no item), answered at level 1, and the
    /// attribute button then opens the attribute tip (1252) under its title in words. The node's level-up
    /// (SoulPowerLevelUp 11001: 40 earth soul, step limit 0) is off with no earth soul and its click sends nothing.
    /// The decompose button opens the decompose window (608), which lists the two Soul Shards (a chat line
    /// "soulitem"; SoulPowerDecompose row: 20 earth soul each), chosen, giving 40 earth soul; its decompose
    /// (CG_DecomposeSoulPower) takes them out of the list (nothing chosen gives 0), answered with 40 earth soul,
    /// the soul power window beneath it (608 is a tip) showing 40; its close button closes it. The level-up is
    /// then on, and its click (CG_UpOrLockSoulPower Type 1) is answered with level 2 (11002, the top level: the
    /// step limit of its row, 1, is no bar to it) and the earth soul taken.
    /// </summary>
    [Fact]
    public void TheSoulPowerWindowsAttributeButtonTellsNoneIsActivatedUntilItsActivateActivatesANode()
    {
        Game.EnterScene();
        Game.ChatLine("soulitem", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(SoulShard) == 2, 100), "the soul shards did not come");
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_SoulPower).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_SoulPowerUI), 100), "the soul power window did not open");
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        AttributeList window = UIManager.GetUIByUIInfo(EUIID.EUID_SoulPowerUI).GetComponent<AttributeList>();
        Game.Click(window.m_lstUIButton[8].gameObject);
        Assert.Equal("No soul power activated yet: no attributes to add up", tips.DequeueTips().Message);
        SoulPowerData soulPower = GameManager.gameManager.PlayerDataPool.SoulPowerData;
        Game.Click(window.m_lstUIButton[5].gameObject);
        Assert.True(Game.FramesUntil(() => soulPower.GetDataUnitById(11) != null && soulPower.GetDataUnitById(11).Level == 1, 300), "the activate button did not activate the node");
        // The activated node reads its step and level, and the activate button is off.
        Assert.True(Game.FramesUntil(() => window.m_lstLabel[39].text == "Step 0 Level 1", 100), "the node did not read its step and level");
        Assert.False(window.m_lstUIButton[5].isEnabled, "the activate button stayed on for an activated node");
        // Its level-up, with no earth soul of the 40 it costs, is off and sends nothing.
        UIButton levelUp = window.m_lstUIButton[3];
        Assert.Equal("[F93F4C]0[-]/40", window.m_lstLabel[0].text);
        Assert.False(levelUp.isEnabled, "the level-up button was on with too little earth soul");
        int asks = ServerLog.Count("CG_UpOrLockSoulPower");
        Game.Click(levelUp.gameObject);
        Game.FramesUntil(() => false, 30);
        Assert.Equal(asks, ServerLog.Count("CG_UpOrLockSoulPower"));
        Assert.Equal("1", window.m_lstLabel[19].text);

        Game.Click(window.m_lstUIButton[2].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(SoulPowerDecomposeUI), 100), "the decompose button opened no decompose window");
        AttributeList decompose = UIManager.GetUIByUIInfo(SoulPowerDecomposeUI).GetComponent<AttributeList>();
        System.Func<System.Collections.Generic.List<UIItemCtrl>> slots = () => ComponentFactory.Inst.GetComponentsInChildren<UIItemCtrl>(decompose.m_lstGameObj[1]).FindAll(s => s.gameObject.activeInHierarchy && s.Item != null);
        Assert.True(Game.FramesUntil(() => slots().Count == 1, 100), "the decompose window did not list the soul shards");
        Assert.Equal(SoulShard, slots()[0].Item.ItemId);
        Assert.True(slots()[0].IsSelect, "the soul shards were not chosen");
        Assert.Equal("40", decompose.m_lstLabel[4].text);
        Game.Click(decompose.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => slots().Count == 0, 100), "the decomposed soul shards stayed in the list");
        Assert.Equal("0", decompose.m_lstLabel[4].text);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.Money.GetMoney_SoulPowerSoil() == 40, 100), "the decompose's earth soul did not come");
        Assert.True(Game.FramesUntil(() => window.m_lstLabel[44].text == "40", 100), "the soul power window under the decompose window did not show the earth soul");
        Game.Click(decompose.m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(SoulPowerDecomposeUI), 100), "the decompose window's close did not close it");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_SoulPowerUI), 100), "the soul power window did not come back");

        // With the decompose's 40 earth soul the level-up is on; its ask is answered with level 2, the top, and the earth soul taken.
        Assert.Equal("[FFFFFFFF]40[-]/40", window.m_lstLabel[0].text);
        Assert.True(levelUp.isEnabled, "the level-up button stayed off with its earth soul");
        Game.Click(levelUp.gameObject);
        Assert.True(Game.FramesUntil(() => window.m_lstLabel[19].text == "2", 300), "the level-up did not show the next level");
        Assert.Equal(asks + 1, ServerLog.Count("CG_UpOrLockSoulPower"));
        Assert.True(Game.FramesUntil(() => window.m_lstLabel[44].text == "0", 100), "the level-up's earth soul was not taken");
        Assert.Equal("Step 0 Level 2", window.m_lstLabel[39].text);
        Assert.True(window.m_lstGameObj[12].activeSelf, "the top level did not show as the top");
        Assert.False(levelUp.isEnabled, "the level-up button stayed on at the top level");

        Game.Click(window.m_lstUIButton[8].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.TipsAttrUI), 100), "the attribute button opened no attribute tip");
        Assert.Equal("Total attributes", UIManager.GetUIByUIInfo(UIInfo.TipsAttrUI).GetComponent<AttributeList>().m_lstLabel[0].text);
        UIManager.CloseUI(UIInfo.TipsAttrUI);
        UIManager.CloseUI(EUIID.EUID_SoulPowerUI);
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// The soul power window, node 11 activated (step 0, level 2, by the activate button's test, which runs before), opens on floor 1's side node 16 (SoulPowerBase
    /// rows 16 and 17 ask no item: they can be activated). Its centre button selects node 11, its step tab button shows
    /// that node's step tab: step 0 (SoulPowerJieUp 11000), the next step 1 (11001), its activate button off and its step-up
    /// off without the step's two Soul Shards; its side-node buttons select nodes 16 and 17, locked, which show step 1
    /// (16001, 17001) with their activate button on; its level tab button shows their level (SoulPowerLevelUp 17001), 1.
    /// With the shards (a chat line "soulitem") the window opens on node 11's step tab, its step-up on; its click
    /// (CG_UpOrLockSoulPower Type 2) is answered with step 1, the top step, and the shards taken out. Node 16 activated
    /// there shows its step, 0 (16000), the next 1.
    /// </summary>
    [Fact]
    public void TheSoulPowerWindowsSideNodesAndStepTabShowTheirRows()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_SoulPower).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_SoulPowerUI), 100), "the soul power window did not open");
        AttributeList window = UIManager.GetUIByUIInfo(EUIID.EUID_SoulPowerUI).GetComponent<AttributeList>();
        Assert.True(Game.FramesUntil(() => window.m_lstLabel[39].text == "Step 0 Level 2", 100), "the soul power window did not show node 11 activated");
        UIButton activate = window.m_lstUIButton[5];
        UIButton stepUp = window.m_lstUIButton[4];
        Assert.True(activate.isEnabled, "the window did not open on a node to activate");
        Game.Click(window.m_lstUIButton[10].gameObject);
        Assert.False(activate.isEnabled, "the centre button did not select the activated node 11");
        Game.Click(window.m_lstUIButton[0].gameObject);
        Assert.True(window.m_lstGameObj[3].activeSelf, "the step tab button did not show the step tab");
        Assert.False(window.m_lstGameObj[2].activeSelf);
        Assert.Equal("0", window.m_lstLabel[38].text);
        Assert.Equal("1", window.m_lstLabel[47].text);
        Assert.False(stepUp.isEnabled, "the step-up button was on without its item");
        Game.Click(window.m_lstUIButton[6].gameObject);
        Assert.True(activate.isEnabled, "the left side-node button did not select node 16");
        Assert.Equal("1", window.m_lstLabel[38].text);
        Game.Click(window.m_lstUIButton[10].gameObject);
        Assert.False(activate.isEnabled);
        Game.Click(window.m_lstUIButton[7].gameObject);
        Assert.True(activate.isEnabled, "the right side-node button did not select node 17");
        Assert.Equal("1", window.m_lstLabel[38].text);
        Game.Click(window.m_lstUIButton[1].gameObject);
        Assert.True(window.m_lstGameObj[2].activeSelf, "the level tab button did not show the level tab");
        Assert.Equal("1", window.m_lstLabel[19].text);
        UIManager.CloseUI(EUIID.EUID_SoulPowerUI);
        Job28FunctionOpenTests.CloseMenu();

        // With the step's two Soul Shards the window opens on node 11's step tab, its step-up on.
        Game.ChatLine("soulitem", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(SoulShard) == 2, 100), "the soul shards did not come");
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_SoulPower).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_SoulPowerUI), 100), "the soul power window did not open again");
        window = UIManager.GetUIByUIInfo(EUIID.EUID_SoulPowerUI).GetComponent<AttributeList>();
        activate = window.m_lstUIButton[5];
        stepUp = window.m_lstUIButton[4];
        Assert.True(Game.FramesUntil(() => window.m_lstGameObj[3].activeSelf && window.m_lstLabel[38].text == "0", 100), "the window did not open on node 11's step tab");
        Assert.True(stepUp.isEnabled, "the step-up button stayed off with its item");
        int asks = ServerLog.Count("CG_UpOrLockSoulPower");
        Game.Click(stepUp.gameObject);
        Assert.True(Game.FramesUntil(() => window.m_lstLabel[38].text == "1", 300), "the step-up did not show the next step");
        Assert.Equal(asks + 1, ServerLog.Count("CG_UpOrLockSoulPower"));
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(SoulShard) == 0, 100), "the step-up's shards were not taken out");
        Assert.True(window.m_lstGameObj[29].activeSelf, "the top step did not show as the top");
        Assert.False(stepUp.isEnabled, "the step-up button stayed on at the top step");

        // Node 16 activated shows its own step on the step tab.
        Game.Click(window.m_lstUIButton[6].gameObject);
        Assert.True(activate.isEnabled, "the left side-node button did not select node 16");
        Game.Click(activate.gameObject);
        Assert.True(Game.FramesUntil(() => !activate.isEnabled, 300), "the activate button did not activate node 16");
        Assert.Equal("0", window.m_lstLabel[38].text);
        Assert.Equal("1", window.m_lstLabel[47].text);
        UIManager.CloseUI(EUIID.EUID_SoulPowerUI);
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// The yuan shen window (YuanShenMainUI, UI 3070), opened by the function menu's yuan shen entry (25),
    /// shows its level page at level 0; its level-up button asks the server, whose answer (level 1) the page shows;
/// its four tabs show their pages (the shen zhi jing page its first ball, the boss page its help), back to the level page.
    /// </summary>
    [Fact]
    public void TheYuanShenWindowFromTheMenuRaisesItsLevel()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_HuaShen).m_lstUIButton[0].gameObject);
        GameObject page = null;
        Assert.True(Game.FramesUntil(() => (page = Game.Find("PopUIRoot/YuanShenMainUI/GameObj2/YuanShenLevel(Clone)")) != null && page.activeInHierarchy, 100), "the yuan shen window did not show its level page");
        UILabel level = page.GetComponent<AttributeList>().m_lstLabel[4];
        Assert.Equal("0", level.text);
        Assert.Equal("Show yuan shen exp gained", page.GetComponent<AttributeList>().m_lstLabel[0].text);
        // The levels left to the next tier (YuanShenBase row 0's next tier level 1).
        UILabel hint = page.GetComponent<AttributeList>().m_lstLabel[2];
        Assert.True(hint.gameObject.activeSelf, "the level page hid its next tier hint");
        Assert.Equal("1 more level(s) to the next tier", hint.text);
        Game.Click(page.GetComponent<AttributeList>().m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => level.text == "1", 300), "the level page did not show the raised level");
        // Level 1 is not the last (row 2): its exp line shows the level's cost (row 1's 100) and its tier.
        UILabel exp = page.GetComponent<AttributeList>().m_lstLabel[1];
        Assert.True(exp.gameObject.activeSelf, "the level page hid its exp line at level 1");
        Assert.Equal("0/100", exp.text);
        Assert.Equal("Tier 1", page.GetComponent<AttributeList>().m_lstLabel[3].text);
        // Its tab column (UIInfo 701's tabs): level, shen zhi jing, boss, shen shi, each showing its page (11000 + tab).
        Transform tabs = Game.Find("PopUIRoot/YuanShenMainUI/GameObj1/GameObj1").transform;
        Assert.Equal(4, tabs.childCount);
        Assert.Equal("[B8D7FF]Shen Zhi Jing", ComponentFactory.Inst.GetComponent<UICommonRightDiamondTabItem>(tabs.GetChild(1).gameObject).label.text);
        Game.Click(tabs.GetChild(1).gameObject);
        GameObject shenZhiJing = null;
        Assert.True(Game.FramesUntil(() => (shenZhiJing = Game.Find("PopUIRoot/YuanShenMainUI/GameObj2/ShenZhiJingPanel(Clone)")) != null, 100), "the shen zhi jing tab did not show its page");
        // Its first ball (ShenZhiJingBase 1000) is selected: its name, level-up title and cost (level-up rows 1000, 1001).
        AttributeList sheet = shenZhiJing.GetComponent<AttributeList>();
        Assert.Equal("Primal Heart", sheet.m_lstGameObj[3].GetComponent<UILabel>().text);
        Assert.Equal("Activation cost", sheet.m_lstGameObj[6].GetComponent<UILabel>().text);
        Assert.True(sheet.m_lstGameObj[17].activeSelf, "the shen zhi jing page did not show its ball's cost");
        Game.Click(tabs.GetChild(2).gameObject);
        GameObject boss = null;
        Assert.True(Game.FramesUntil(() => (boss = Game.Find("PopUIRoot/YuanShenMainUI/GameObj2/YuanShenBoss(Clone)")) != null && boss.activeInHierarchy, 100), "the boss tab did not show its page");
        Assert.Equal("Floor 1", boss.transform.Find("Button0/Label").GetComponent<UILabel>().text);
        Assert.Equal("Guaranteed drop", boss.transform.Find("Label0").GetComponent<UILabel>().text);
        // Its help button shows the boss page's help under its title.
        Game.Click(boss.GetComponent<AttributeList>().m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.HelpTipsUI), 100), "the help button opened no help");
        Assert.Equal("Yuan Shen Boss", Game.Find("TipUIRoot/HelpTipsUI/Label0").GetComponent<UILabel>().text);
        UIManager.CloseUI(UIInfo.HelpTipsUI);
        Game.Click(tabs.GetChild(3).gameObject);
        Assert.True(Game.FramesUntil(() => Game.Find("PopUIRoot/YuanShenMainUI/GameObj2/ShenShiPanel(Clone)") != null, 100), "the shen shi tab did not show its page");
        Game.Click(tabs.GetChild(0).gameObject);
        Assert.True(page.activeInHierarchy);
        UIManager.CloseUI(EUIID.EUID_Transformation);
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// The yuan shen window's level page's world level button (its button 2) opens the world level tip (UI 638), whose
    /// title, description, world level (0 on entering) and extra experience lines (StrDictionary 7022-7025) show; its close button closes it.
    /// </summary>
    [Fact]
    public void TheYuanShenLevelPagesWorldLevelButtonShowsItsTip()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_HuaShen).m_lstUIButton[0].gameObject);
        GameObject page = null;
        Assert.True(Game.FramesUntil(() => (page = Game.Find("PopUIRoot/YuanShenMainUI/GameObj2/YuanShenLevel(Clone)")) != null && page.activeInHierarchy, 100), "the yuan shen window did not show its level page");
        Game.Click(page.GetComponent<AttributeList>().m_lstUIButton[2].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(638), 100), "the world level button opened no tip");
        AttributeList tip = UIManager.GetUIByUIInfo(638).GetComponent<AttributeList>();
        Assert.Equal("Yuan Shen World Level", tip.m_lstGameObj[0].GetComponent<UILabel>().text);
        Assert.Equal("Below the yuan shen world level your yuan shen gains extra experience", tip.m_lstGameObj[1].GetComponent<UILabel>().text);
        Assert.Equal("Yuan shen world level: 0 lv", tip.m_lstGameObj[2].GetComponent<UILabel>().text);
        Assert.Equal("Extra experience: 0%", tip.m_lstGameObj[3].GetComponent<UILabel>().text);
        Game.Click(tip.m_lstUIButton[0].gameObject);
        Assert.False(Game.IsOpen(638));
        UIManager.CloseUI(EUIID.EUID_Transformation);
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// The card window (CardGamePanelRoot, UI 3057), opened by the function menu's card entry (10, function 13),
    /// shows its star picture tab's page (2001, ChapterPanel) with a row for each StarmapSection chapter,
    /// whose click shows the chapter's cards; its points shop tab's buy brings a card, which the card list counts;
    /// a card's train window, its attribute part titled in words, activates it.
    /// </summary>
    [Fact]
    public void TheCardWindowFromTheMenuShowsItsChapterPage()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_Card).m_lstUIButton[0].gameObject);
        GameObject chapter = null;
        Assert.True(Game.FramesUntil(() => (chapter = Game.Find(CardChapterPage)) != null && chapter.activeInHierarchy, 100), "the card window did not show its chapter page");
        // Chapter 1 (its one ChapterCardBase card, none lit) is open at the player's level; its row shows its card list.
        ChapterTableItem row = ComponentFactory.Inst.GetComponentsInChildren<ChapterTableItem>(chapter).Find(i => i.Id == 1);
        Assert.True(row.IsUnLock);
        Game.Click(row.gameObject);
        Assert.NotNull(ComponentFactory.Inst.GetComponent<CardListPanel>(chapter.GetComponent<AttributeList>().m_lstGameObj[2]));
        Assert.Equal("[34BA45]Azure Dragon", Game.Find(CardChapterPage + "/GameObj2/GameObj1/GameObj0/NameLabel").GetComponent<UILabel>().text);
        UILabel count = Game.Find(CardChapterPage + "/GameObj2/GameObj1/GameObj0/CountBar").GetComponent<UILabel>();
        Assert.Equal("0/0", count.text);
        // Its second tab (UIInfo 45's tab columns) shows the bond page (sub panel 2002).
        UICommonRightDiamondTabs tabs = ComponentFactory.Inst.GetComponentsInChildren<UICommonRightDiamondTabs>(Game.Find("PopUIRoot/CardGamePanelRoot"))[0];
        // The tabs name their pages in words (past their colour code), not by the pages' constants.
        Assert.Equal(new[] { "Star Picture", "Bonds", "Points Shop", "Expansion" }, tabs.m_diamonTabs.Select(t => t.label.text.Substring(8)));
        Game.Click(tabs.m_diamonTabs[(int)CardGamePanel.TabType.JiBanTab].obj);
        GameObject jiBan = null;
        Assert.True(Game.FramesUntil(() => (jiBan = Game.Find(CardJiBanPage)) != null && jiBan.activeInHierarchy && !chapter.activeSelf, 100), "the card window's bond tab did not show its page");
        // The page picked its default quality filter, which closes the filter list.
        Assert.False(jiBan.GetComponent<AttributeList>().m_lstGameObj[3].activeSelf);
        // The points shop tab lists CardShop's packet 1, whose buy asks the server, answered with its card (1, one of it); the expansion tab its XianYuZhiYiBase book 1, locked.
        Game.Click(tabs.m_diamonTabs[(int)CardGamePanel.TabType.JiFenTab].obj);
        Assert.Equal("Azure Dragon Packet", Game.Find(CardShopPage + "/GameObj0/1/Name").GetComponent<UILabel>().text);
        int asks = ServerLog.Printed("recv CG_BuyCardPacket_Ask {\"CardPacketId\":1}");
        Game.Click(CardShopPage + "/GameObj0/1/BuyBtn");
        Assert.Equal(asks + 1, ServerLog.Printed("recv CG_BuyCardPacket_Ask {\"CardPacketId\":1}"));
        Game.Click(tabs.m_diamonTabs[(int)CardGamePanel.TabType.CardExpand].obj);
        Assert.Equal("Locked", Game.Find("PopUIRoot/CardGamePanelRoot/MainPanel/CardsExpandPanel(Clone)/GameObj0/1/Label0").GetComponent<UILabel>().text);
        // Back on the first tab, the card's click opens its train window (487), whose activate button asks the server:
        // its answer (level 1, the card's last ChapterCardLevelUp row) names the card +0 and hides the button.
        Game.Click(tabs.m_diamonTabs[(int)CardGamePanel.TabType.StarPictureTab].obj);
        Assert.True(Game.FramesUntil(() => count.text == "1/0", 100), "the card list did not show the bought card");
        Game.Click(Game.Find(CardChapterPage + "/GameObj2/GameObj1/GameObj0").GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(CardTrainWindow), 100), "the card train window did not open");
        AttributeList train = UIManager.GetUIByUIInfo(CardTrainWindow).GetComponent<AttributeList>();
        Assert.Equal("Activate", train.m_lstLabel[4].text);
        Assert.Equal("Activation attributes", train.m_lstLabel[3].text);
        Assert.Equal("Card Activation", train.m_lstGameObj[0].GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<UILabel>().text);
        Game.Click(train.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.CardGameData.GetCardLevel(1) == 1, 300), "the card was not activated");
        Assert.Equal("[34BA45]Azure Dragon+0", train.m_lstLabel[0].text);
        Assert.Equal("Card Level Up", train.m_lstGameObj[0].GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<UILabel>().text);
        Assert.Equal("Card attributes", train.m_lstLabel[3].text);
        Assert.False(train.m_lstGameObj[8].activeSelf);
        UIManager.CloseUI(CardTrainWindow);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_Card), 100), "the card window did not come back");
        UIManager.CloseUI(EUIID.EUID_Card);
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// The function menu's realm practice entry (13) opens the realm window (UI 3051) on its chapter tab
    /// (page 1102, CombatUpAnalyzeLogic), which lists the StrengthenSubClass chapters and selects chapter 1:
    /// its claim button asks for chapter 1's reward; the window's third tab shows the practice page
    /// (1103, RealmXiuLianPanel) on mentor 1, its spars green; its level-up comes back as level 1 (CG_RealmPractice).
    /// </summary>
    [Fact]
    public void TheRealmPracticeEntryShowsTheChapterPageWhoseClaimAsksAndItsPracticeTab()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_RealmPractice).m_lstUIButton[0].gameObject);
        GameObject chapter = null;
        Assert.True(Game.FramesUntil(() => (chapter = Game.Find("PopUIRoot/RealmUI/MainPanel/CombatUpAnalyzeLogic(Clone)")) != null && chapter.activeInHierarchy, 100), "the realm window did not show its chapter page");
        Assert.Equal("LianTi", chapter.transform.Find("GameObj1/1/Name").GetComponent<UILabel>().text);
        int asks = ServerLog.Printed("recv CG_CombatUpGetReward_Ask {\"CurSectionID\":1}");
        Game.Click(chapter.GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Assert.Equal(asks + 1, ServerLog.Printed("recv CG_CombatUpGetReward_Ask {\"CurSectionID\":1}"));

        Assert.Equal("[B8D7FF]Practice", Game.Find("PopUIRoot/RealmUI/GameObj1/GameObj1/GameObj0(Clone)#3/GameObj2").GetComponent<UILabel>().text);
        Game.Click("PopUIRoot/RealmUI/GameObj1/GameObj1/GameObj0(Clone)#3");
        GameObject practice = null;
        Assert.True(Game.FramesUntil(() => (practice = Game.Find("PopUIRoot/RealmUI/MainPanel/RealmXiuLianPanel(Clone)")) != null && practice.activeInHierarchy, 100), "the practice tab did not show its page");
        Assert.Equal("XiuLian_Spar_Green", practice.transform.Find("GameObj3/0/0").GetComponent<UISprite>().spriteName);
        // Mentor 1, not yet practised (RealmPracticeLevelUp 11000, MenPai 10), shows level 1's attributes and its cost;
        // its level-up asks the server, whose answer (level 1) shows level 1 with the next level's gain.
        AttributeList widgets = practice.GetComponent<AttributeList>();
        Assert.Equal("Level-up cost", widgets.m_lstLabel[0].text);
        Assert.Equal("1", widgets.m_lstLabel[6].text);
        Assert.Equal("100", widgets.m_lstLabel[7].text);
        Game.Click(widgets.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => widgets.m_lstLabel[11].text == "2", 300), "the practice page did not show the raised level");
        Assert.Equal("+100", widgets.m_lstLabel[12].text);
        Assert.True(practice.activeInHierarchy, "the practice page hid itself");
        Assert.False(widgets.m_lstLabel[4].transform.parent.gameObject.activeSelf);
        Game.Click("PopUIRoot/RealmUI/GameObj0/GameObj2");
        Assert.False(Game.IsOpen(EUIID.EUID_RealmPractice));
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// The function menu's realm practice entry (13; the realm entry, 9, needs function 69) opens the realm window (UI 3051),
    /// whose first tab shows its realm page (1101, NewChangeJob),
    /// which shows the change-job row MenPai + the processing level entering reports (10 + 1): from School10 to
    /// School11 with its description and passive caption; row 10, the chain start, hides the left arrow. Its stage's
    /// achievement met, Finish asks for the next stage, and the page shows the stage finished.
    /// </summary>
    [Fact]
    public void TheRealmEntryShowsTheChangeJobStageInProgress()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_RealmPractice).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_RealmPractice), 100), "the realm window did not open");
        Game.Click("PopUIRoot/RealmUI/GameObj1/GameObj1/GameObj0(Clone)");
        GameObject page = null;
        Assert.True(Game.FramesUntil(() => (page = Game.Find("PopUIRoot/RealmUI/MainPanel/NewChangeJob(Clone)")) != null && page.activeInHierarchy, 100), "the realm window did not show its realm page");
        AttributeList widgets = page.GetComponent<AttributeList>();
        Assert.Equal("School10", widgets.m_lstLabel[0].text);
        Assert.Equal("School11", widgets.m_lstLabel[1].text);
        Assert.Equal("First advancement", widgets.m_lstLabel[3].text);
        Assert.Equal("Passive Skill", widgets.m_lstGameObj[9].GetComponent<AttributeList>().m_lstLabel[1].text);
        Assert.False(widgets.m_lstGameObj[5].activeSelf);

        // Its stage (ChangeJobPhase 0, the row's FinalPhase) asks achievement 10101, the mission row. Until the
        // achievement list has come (run alone), Finish is off and the row's go button opens the achievement page,
        // which fetches it; the role window's close brings the realm page back.
        Assert.Equal("Tempering", widgets.m_lstLabel[4].text);
        GameObject goTo = widgets.m_lstGameObj[11].transform.Find("0/GoToBtn").gameObject;
        UIButton finish = widgets.m_lstGameObj[3].GetComponent<UIButton>();
        if (goTo.activeSelf)
        {
            Assert.False(finish.isEnabled);
            Game.Click(goTo);
            Assert.True(Game.FramesUntil(() => Game.IsOpen(UIID.UI_PLAYER_ATTR) && GameManager.gameManager.PlayerDataPool.HonorData.GetAchvWELTATRODataById(10101) != null, 300), "the go button did not fetch the achievement");
            Game.Click("PopUIRoot/PlayerAttrUI/GameObj4/GameObj2");
            Assert.True(Game.FramesUntil(() => (page = Game.Find("PopUIRoot/RealmUI/MainPanel/NewChangeJob(Clone)")) != null && page.activeInHierarchy, 100), "the realm page did not come back");
            widgets = page.GetComponent<AttributeList>();
            finish = widgets.m_lstGameObj[3].GetComponent<UIButton>();
        }
        Assert.StartsWith(NewChangeJob.m_GreenColor, widgets.m_lstGameObj[11].transform.Find("0/chat").GetComponent<UILabel>().text);
        Assert.True(finish.isEnabled);

        // Finish asks for the next stage and closes the window; the answer takes the stage past phase 0: opened
        // again, the page shows it finished.
        int asks = ServerLog.Printed("recv CG_NextChangeJobStage_Ask {\"MissionId\":11}");
        Game.Click(finish.gameObject);
        Assert.Equal(asks + 1, ServerLog.Printed("recv CG_NextChangeJobStage_Ask {\"MissionId\":11}"));
        Assert.False(Game.IsOpen(EUIID.EUID_RealmPractice));
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_RealmPractice).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_RealmPractice), 100), "the realm window did not open again");
        Game.Click("PopUIRoot/RealmUI/GameObj1/GameObj1/GameObj0(Clone)");
        Assert.True(Game.FramesUntil(() => (page = Game.Find("PopUIRoot/RealmUI/MainPanel/NewChangeJob(Clone)")) != null && page.activeInHierarchy, 100), "the realm page did not show again");
        widgets = page.GetComponent<AttributeList>();
        Assert.True(Game.FramesUntil(() => widgets.m_lstGameObj[13].activeSelf, 100), "the stage does not show finished");
        Assert.False(widgets.m_lstGameObj[14].activeSelf);
        Assert.False(widgets.m_lstGameObj[3].activeInHierarchy, "the finished stage still offers Finish");
        Assert.Equal("Tempering", widgets.m_lstLabel[5].text);
        Game.Click("PopUIRoot/RealmUI/GameObj0/GameObj2");
        Assert.False(Game.IsOpen(EUIID.EUID_RealmPractice));
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// The function menu's ji ling entry (24) opens the ji ling window (UI 3069) on its explore map, which
    /// shows a point for each JiLingMapBase map; a point's click opens the map's tip (622), whose explore
    /// button chooses it as the next treasure scene (the server's answer) and then reads as chosen; its tree tab
    /// shows the spirit tree page (9102), whose branch buttons tell that they are not open yet.
    /// </summary>
    [Fact]
    public void TheJiLingMapsTipChoosesItsMapToExplore()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_JiLing).m_lstUIButton[0].gameObject);
        GameObject point = null;
        Assert.True(Game.FramesUntil(() => (point = Game.Find("PopUIRoot/JiLingPanel/MainPanel/JiLingExploreMap(Clone)/GameObj1/1/1")) != null && point.activeInHierarchy, 100), "the explore map did not show its map");
        Game.Click(point);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(JiLingMapTips), 100), "the map's tip did not open");
        AttributeList tip = UIManager.GetUIByUIInfo(JiLingMapTips).GetComponent<AttributeList>();
        Assert.Equal("Explore", tip.m_lstLabel[2].text);
        Game.Click(tip.m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.JiLingData.NextTreasureSceneId == 1, 300), "the map was not chosen");
        Assert.Equal("Chosen", tip.m_lstLabel[2].text);
        Game.Click(tip.m_lstUIButton[0].gameObject);
        Assert.False(Game.IsOpen(JiLingMapTips));
        // Its tree tab (page 9102) shows the spirit tree, whose branches, none open yet, tell so.
        UICommonRightDiamondTabs tabs = ComponentFactory.Inst.GetComponentInChildren<UICommonRightDiamondTabs>(UIManager.GetUIByUIInfo(JiLingWindow));
        Game.Click(tabs.m_diamonTabs[1].gameObject);
        GameObject tree = null;
        Assert.True(Game.FramesUntil(() => (tree = Game.Find("PopUIRoot/JiLingPanel/MainPanel/JiLingTree(Clone)")) != null && tree.activeInHierarchy, 100), "the tree tab did not show its page");
        int told = ServerLog.Printed("[tip] Not open yet: grow the spirit tree further");
        Game.Click(tree.GetComponent<AttributeList>().m_lstGameObj[3]);
        Assert.Equal(told + 1, ServerLog.Printed("[tip] Not open yet: grow the spirit tree further"));
        Game.Click(tabs.m_diamonTabs[0].gameObject);
        UIManager.CloseUI(JiLingWindow);
        Job28FunctionOpenTests.CloseMenu();
    }

    private const int JiLingWindow = EUIID.EUID_JiLingUI;
    private const int CardTrainWindow = 487;
    private const int JiLingMapTips = 622;
    private const string FateChartModels = "Destiny/DestinyScene/Root/tianmingluopan1";
    private const string CardChapterPage = "PopUIRoot/CardGamePanelRoot/MainPanel/ChapterPanel(Clone)";
    private const string CardJiBanPage = "PopUIRoot/CardGamePanelRoot/MainPanel/JiBanPanel(Clone)";
    private const string CardShopPage = "PopUIRoot/CardGamePanelRoot/MainPanel/JiFenShopPanel(Clone)";

    private const int SkillWindow = 17;
    private const int TalentTab = 5;

    /// <summary>
    /// The star soul window (StarSoulUIRoot, UI 86), opened by the function menu's star soul entry (17),
    /// shows its attribute page, whose swallow button opens the swallow window (TipEquipTunShi, 15001)
    /// over it; the star soul window stays open.
    /// </summary>
    [Fact]
    public void TheStarSoulWindowsSwallowButtonOpensTheSwallowWindowOverIt()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_StarSoul).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.StarSoulUI), 100), "the star soul window did not open");
        Game.Click("PopUIRoot/StarSoulUIRoot/GameObj0/Button3");
        Assert.True(Game.FramesUntil(() => Game.IsOpen((int)UIFuctionDefine.UIFUNCTION_STARSOUL_TUNSHI), 100), "the swallow window did not open");
        Assert.Equal("TipEquipTunShi", UIManager.GetUIByUIInfo((int)UIFuctionDefine.UIFUNCTION_STARSOUL_TUNSHI).name);
        Assert.True(Game.IsOpen(UIInfo.StarSoulUI));
        UIManager.CloseUI((int)UIFuctionDefine.UIFUNCTION_STARSOUL_TUNSHI);
        Game.Click("PopUIRoot/StarSoulUIRoot/Button3");
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// The star soul window's level-up tab (StarSoulLevelUpLogic) shows unit 1, owned at level 1 on entering;
    /// its level-up button asks the server, whose answer (level 2, the unit's maximum) hides the button.
    /// </summary>
    [Fact]
    public void TheStarSoulLevelUpTabRaisesTheUnitToItsMaximum()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_StarSoul).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.StarSoulUI), 100), "the star soul window did not open");
        Game.Click("PopUIRoot/StarSoulUIRoot/Button1");
        AttributeList page = Game.Find("PopUIRoot/StarSoulUIRoot/GameObj1").GetComponent<AttributeList>();
        Assert.Equal("Level 1", page.m_lstGameObj[11].GetComponent<UILabel>().text);
        // The next level's attack gain and the sense held against the level-up's cost (StarSoulUnitLevel 101-102).
        Assert.Equal("{+50}", page.m_lstGameObj[14].GetComponent<UILabel>().text);
        Assert.Equal("500/200", page.m_lstGameObj[15].GetComponent<UILabel>().text);
        Assert.Equal("Owned: 1/1", page.m_lstLabel[1].text);
        Assert.Equal("Stage 1", page.m_lstLabel[2].text);
        Assert.Equal("Current attributes", page.m_lstLabel[3].text);
        Assert.Equal("Level it up to raise its attributes (max level 2)", page.m_lstGameObj[16].GetComponent<UILabel>().text);
        GameObject levelUp = page.m_lstUIButton[10].gameObject;
        Assert.True(levelUp.activeSelf);
        Game.Click(levelUp);
        Assert.True(Game.FramesUntil(() => !levelUp.activeSelf, 300), "the level-up button stayed after the answer");
        Assert.Equal(2, GameManager.gameManager.PlayerDataPool.StarSoulData.GetStarSoulLevel(1));
        Game.Click("PopUIRoot/StarSoulUIRoot/Button3");
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// The idle-farming swallow result panel (TipStarSoulMessage, UI 245; nothing in this client opens it or fires
    /// its event, so UIManager.ShowUI and the event by hand) shows the swallowed equipment count of
    /// Event_InitStarSoulMessage; once closed, the event reaches no handler of the closed panel.
    /// </summary>
    [Fact]
    public void TheStarSoulResultPanelNoLongerHandlesItsEventOnceClosed()
    {
        Game.EnterScene();
        Assert.True(UIManager.ShowUI(245));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(245), 100), "the star soul result panel did not open");
        EventUnit unit = new EventUnit { GuaJiTunShiData = new GC_EquipTunSHiByGuaJi_Ret { EquipCount = 3 } };
        Assert.True(CEventManager.Instance.FireEvent(EEventType.Event_InitStarSoulMessage, unit));
        Assert.Equal("3", UIManager.GetUIByUIInfo(245).GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<UILabel>().text);
        UIManager.CloseUI(245);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(245), 100), "the star soul result panel did not close");
        Assert.False(CEventManager.Instance.FireEvent(EEventType.Event_InitStarSoulMessage, unit), "the closed panel still handled the event");
    }

    /// <summary>
    /// The star soul window's attribute page's button 0 opens its star slot panel (StarSoulStoneUIlogic, type 2),
    /// which lists star slot 2 (PetSoulStone 2, unlocked by unit 1) at level 0 of 10, its Star Slot Stone (a chat
    /// line `starstone`) held against its cost of one; its use button (CG_AddPetSoulStone_Ask) is answered with
    /// the stone taken and the slot at level 1, shown with its attribute.
    /// </summary>
    [Fact]
    public void TheStarSlotPanelLevelsAStarSlot()
    {
        Game.EnterScene();
        var bag = GameManager.gameManager.PlayerDataPool.BackPack;
        Game.ChatLine("starstone", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => bag.GetItemCountByDataId(StarSlotStone) == 1, 300), "no Star Slot Stone in the bag");
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_StarSoul).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.StarSoulUI), 100), "the star soul window did not open");
        Game.Click(Game.Find("PopUIRoot/StarSoulUIRoot/GameObj0").GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        StarSoulStoneUIlogic panel = null;
        Assert.True(Game.FramesUntil(() => (panel = ComponentFactory.Inst.GetComponentInChildren<StarSoulStoneUIlogic>(UIManager.GetUIByUIInfo(UIInfo.StarSoulUI))) != null, 100), "the star slot panel did not open");
        Transform row = panel.GetAttrList().m_lstGameObj[1].transform.GetChild(0);
        Assert.Equal("2", row.name);
        UILabel level = row.Find("ExpBg/Level").GetComponent<UILabel>();
        Assert.Equal("0/10", level.text);
        Assert.Equal("[FFFFFF]1[-][FFFFFF]/1", row.Find("Item/ItemCountTxt/label").GetComponent<UILabel>().text);
        Game.Click(row.Find("UseBtn").gameObject);
        Assert.True(Game.FramesUntil(() => level.text == "1/10", 300), "the star slot did not rise: " + level.text);
        Assert.Equal(0, bag.GetItemCountByDataId(StarSlotStone));
        Assert.Equal("[4E3831]HP[-][34BA45] +100[-]", row.Find("AtrBg/0").GetComponent<UILabel>().text);
        // Its close, after a use, refreshes the page's attributes first (their combat figure, AttrPowerBase 48).
        Game.Click(panel.GetAttrList().m_lstUIButton[1].gameObject);
        Assert.False(panel.gameObject.activeSelf);
        Game.Click("PopUIRoot/StarSoulUIRoot/Button3");
        Job28FunctionOpenTests.CloseMenu();
    }

    private const int StarSlotStone = 103000501;

    /// <summary>
    /// The level-up tab's show button on unit 1 (owned, not shown) asks the server to show it; the answer (the main
    /// player's broadcast with the shown star soul) tips the unit's name and marks the unit as the battle one.
    /// </summary>
    [Fact]
    public void TheStarSoulLevelUpTabsShowButtonShowsTheUnitOnThePlayer()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_StarSoul).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.StarSoulUI), 100), "the star soul window did not open");
        Game.Click("PopUIRoot/StarSoulUIRoot/Button1");
        AttributeList page = Game.Find("PopUIRoot/StarSoulUIRoot/GameObj1").GetComponent<AttributeList>();
        Transform unit = page.m_lstGameObj[0].transform.GetChild(0);
        Assert.Equal("StarSoul1", unit.Find("Name").GetComponent<UILabel>().text);
        GameObject battle = unit.Find("Battle").gameObject;
        Assert.False(battle.activeSelf);
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        Game.Click(page.m_lstUIButton[18].gameObject);
        Assert.True(Game.FramesUntil(() => battle.activeSelf, 300), "the unit was not marked as shown");
        Assert.Equal("StarSoul1 is now shown", tips.DequeueTips().Message);
        GameManager.gameManager.PlayerDataPool.StarSoulData.SelectId = 0;
        Game.Click("PopUIRoot/StarSoulUIRoot/Button3");
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// The star soul window's illusion tab (StartSoulIllusion) lists xing hun form 1 (XingHunUnitBase), active on entering
    /// but not shown; selected, its equip button asks the server, whose answer makes it the shown form: its row is marked
    /// and the page shows it equipped.
    /// </summary>
    [Fact]
    public void TheStarSoulIllusionTabEquipsAnActiveXingHunForm()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_StarSoul).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.StarSoulUI), 100), "the star soul window did not open");
        Game.Click("PopUIRoot/StarSoulUIRoot/Button2");
        AttributeList page = Game.Find("PopUIRoot/StarSoulUIRoot/GameObj2").GetComponent<AttributeList>();
        Transform row = Game.Find("PopUIRoot/StarSoulUIRoot/GameObj2/GameObj2/GameObj3").transform;
        Assert.Equal("XingHun1", row.Find("Name").GetComponent<UILabel>().text);
        Assert.False(row.Find("Battle").gameObject.activeSelf);
        Game.Click(row.gameObject);
        Assert.True(page.m_lstGameObj[8].activeSelf);
        Game.Click(page.m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => page.m_lstGameObj[9].activeSelf, 300), "the form was not shown as equipped");
        Assert.False(page.m_lstGameObj[8].activeSelf);
        Assert.True(row.Find("Battle").gameObject.activeSelf);
        Game.Click("PopUIRoot/StarSoulUIRoot/Button3");
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// The Jie Yuan window (JieYuanMainUI, UI 3062), opened by the function menu's Jie Yuan entry, lists on its level-up
    /// page the Jie Yuan worn on entering, Cloud Heart (JieYuanBase 1, the heart slot), chosen: its slot's level 1 and
    /// the next, 2, its exp 0/100 and its cost, 100 of the 100 Jie Yuan points on entering (JieYuanLevelUp 1001). Its
    /// level-up button sends one ask (CG_JieYuanLevelUp_Ask), answered with the points taken and the slot at level 2
    /// (row 1002, the last): the page shows level 2 at its maximum and its level-up is off. The page's item opens its
    /// tip without the button part and, as Cloud Heart gives nothing on decomposing, without the decompose part.
    /// </summary>
    [Fact]
    public void TheJieYuanWindowsLevelUpRaisesTheWornJieYuansSlot()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_JieYuan).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_JieYuanUI), 100), "the jie yuan window did not open");
        AttributeList page = UIManager.GetUIByUIInfo(EUIID.EUID_JieYuanUI).GetComponent<AttributeList>().m_lstGameObj[1].GetComponent<AttributeList>();
        Transform list = page.m_lstGameObj[0].transform;
        Assert.Equal(1, list.childCount);
        AttributeList row = list.GetChild(0).GetComponent<AttributeList>();
        Assert.Equal("Cloud Heart", row.m_lstLabel[0].text);
        Assert.Equal("1", row.m_lstLabel[1].text);
        Assert.Equal("1", page.m_lstLabel[2].text);
        Assert.Equal("2", page.m_lstLabel[3].text);
        Assert.Equal("0/100", page.m_lstLabel[4].text);
        Assert.Equal("[5fffb9ff]100[-][5fffb9ff]/100[-]", page.m_lstLabel[1].text);
        UIButton levelUp = page.m_lstUIButton[0];
        Assert.True(levelUp.isEnabled, "the level-up button was off with the points for it");

        int asks = ServerLog.Count("CG_JieYuanLevelUp_Ask");
        Game.Click(levelUp.gameObject);
        Assert.True(Game.FramesUntil(() => page.m_lstLabel[2].text == "2", 300), "the level-up did not show the next level");
        Assert.Equal(asks + 1, ServerLog.Count("CG_JieYuanLevelUp_Ask"));
        Assert.Equal(0, GameManager.gameManager.PlayerDataPool.Money.GetMoney_JieYuanPoint());
        // Level 2 is the last: the exp line, the row's level and the next level tell so, and the level-up is off.
        Assert.True(Game.FramesUntil(() => page.m_lstLabel[4].text == "Max level", 100), "the exp line did not show the last level");
        Assert.Equal("Max", row.m_lstLabel[1].text);
        Assert.False(page.m_lstLabel[3].gameObject.activeSelf, "the next level showed past the last");
        Assert.False(levelUp.isEnabled, "the level-up button stayed on at the last level");
        // The page's item opens the Jie Yuan tip (the kept 1243) without its button part (the decompose).
        Game.Click(page.m_lstGameObj[1]);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.TipJieYuanItem), 100), "the page's item opened no tip");
        AttributeList tip = UIManager.GetUIByUIInfo(UIInfo.TipJieYuanItem).GetComponent<AttributeList>();
        Assert.Equal("Cloud Heart", tip.m_lstGameObj[4].GetComponent<UILabel>().text);
        Assert.False(tip.m_lstGameObj[5].activeSelf, "the tip showed a decompose part for a piece that gives nothing (JieYuanBase 1, Decompose 0)");
        Assert.False(tip.m_lstGameObj[7].activeSelf, "the tip opened without buttons showed its button part");
        UIManager.CloseUI(UIInfo.TipJieYuanItem);

        Game.Click(page.m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(EUIID.EUID_JieYuanUI), 100), "the level-up page's close button left the window open");
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// The lingbao page (LingBaoPanel, UI 3074): a chat line "lingbao" brings a Jade Bell Token, whose bag tip's Select
    /// (ItemButtonID 1401) caches the bag's page 5 (artifact - lingbao), which brings up the lingbao page on the lingbao the
    /// token unlocks, Jade Bell, its type's row listing its two lingbao (LingBaoBase 11 and 12). Its item unlock sends one
    /// ask (CG_UnlockLingBao_Ask), answered with Jade Bell at level 1, and its level-up one (CG_LingBaoLevelUp_Ask),
    /// answered with level 2, and its qi ling tab's qi ling one (CG_LingBaoQiLing_Ask), answered with two attributes refined;
    /// the page shows each. Its privilege button opens the privilege window on its LingBao tab, showing its offer; that
    /// window's close brings the lingbao page back, listing its two lingbao once each.
    /// </summary>
    [Fact]
    public void TheLingBaoItemsTipSelectBringsUpTheLingBaoPageWhoseUnlockAndLevelUpComeBack()
    {
        Game.EnterScene();
        Games.Item.CItemContainer bag = GameManager.gameManager.PlayerDataPool.BackPack;
        Game.ChatLine("lingbao", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => bag.GetItemByGuid(70711) != null, 300), "the chat line brought no Jade Bell Token");
        Game.Click(Job09BagTests.BagButton);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(Job09BagTests.BagUI), 100), "the bag did not open");
        GameObject grid = UIManager.GetUIByUIInfo(Job09BagTests.BagUI).GetComponent<AttributeList>().m_lstGameObj[1];
        Game.Click(Job09BagTests.Slots(grid).Find(s => s.m_ItemCtrl.Item.ItemGuid == 70711).m_ItemCtrl.gameObject);
        Game.Click(Job09BagTests.TipButton(1662147));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_LingbaoUI), 100), "the tip's Select did not bring up the lingbao page");
        AttributeList page = UIManager.GetUIByUIInfo(EUIID.EUID_LingbaoUI).GetComponent<AttributeList>();
        Transform rows = page.m_lstGameObj[0].transform.Find("1/ChildList");
        Assert.Equal(new[] { "11", "12" }, Enumerable.Range(0, rows.childCount).Select(i => rows.GetChild(i).name));
        Assert.Equal("Jade Bell", page.m_lstLabel[0].text);
        Assert.True(page.m_lstGameObj[9].activeSelf, "the page did not show Jade Bell's item unlock");

        int unlocks = ServerLog.Count("CG_UnlockLingBao_Ask");
        Game.Click(page.m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => page.m_lstGameObj[7].activeSelf, 100), "the unlock did not come back shown");
        Assert.Equal(unlocks + 1, ServerLog.Count("CG_UnlockLingBao_Ask"));
        Assert.Equal("1", page.m_lstLabel[3].text);
        int levelUps = ServerLog.Count("CG_LingBaoLevelUp_Ask");
        Game.Click(page.m_lstUIButton[6].gameObject);
        Assert.True(Game.FramesUntil(() => page.m_lstLabel[3].text == "2", 100), "the level-up did not come back shown");
        Assert.Equal(levelUps + 1, ServerLog.Count("CG_LingBaoLevelUp_Ask"));
        // Its qi ling tab's qi ling (the Spirit Jade of the chat line) comes back with two attributes refined.
        Game.Click(page.m_lstUIButton[3].gameObject);
        Game.Click(page.m_lstUIButton[5].gameObject);
        Assert.True(Game.FramesUntil(() => page.m_lstLabel[18].text == "(35%)", 100), "the qi ling did not come back shown");
        Assert.Equal("(60%)", page.m_lstLabel[19].text);
        // Its privilege button opens the privilege window (824) on its LingBao tab (6), in its place, which shows its offer.
        const string offer = "PopUIRoot/PrivilegeUI/PanelContainer/PrivilegeLingBaoPanel(Clone)/Label1";
        Game.Click(page.m_lstUIButton[7].gameObject);
        Assert.True(Game.FramesUntil(() => Game.Find(offer) != null, 100), "the privilege button's window shows no LingBao offer");
        Assert.Equal("98 yuan", Game.Find(offer).GetComponent<UILabel>().text);
        Assert.False(Game.IsOpen(EUIID.EUID_LingbaoUI));
        Game.Click("PopUIRoot/PrivilegeUI/Button0");
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.PrivilegeUI), 100), "the privilege window did not close");
        // Its close brings back the bag on its lingbao page (cached by PrivilegeUI.Start), listing its two lingbao once each.
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_LingbaoUI), 100), "closing the privilege window brought no lingbao page back");
        rows = UIManager.GetUIByUIInfo(EUIID.EUID_LingbaoUI).GetComponent<AttributeList>().m_lstGameObj[0].transform.Find("1/ChildList");
        Assert.True(Game.FramesUntil(() => rows.childCount == 2, 100), "the lingbao page came back listing " + rows.childCount + " lingbao");
        Assert.Equal(new[] { "11", "12" }, Enumerable.Range(0, rows.childCount).Select(i => rows.GetChild(i).name));
        UIManager.CloseUI(EUIID.EUID_LingbaoUI);
    }

    /// <summary>Opens the skill window by the function menu's skill entry and clicks its talent tab.</summary>
    private static AttributeList OpenTalentPage()
    {
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_Skill).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(SkillWindow), 100), "the skill window did not open");
        Game.Click("PopUIRoot/SkillLevelUpRoot/GameObj0/GameObj1/" + TalentTab);
        Assert.True(Game.FramesUntil(() => TalentPage() != null, 300), "the talent page did not open");
        return TalentPage();
    }

    private static void CloseSkillWindow()
    {
        Game.Click(UIManager.GetUIByUIInfo(SkillWindow).GetComponent<AttributeList>().m_lstGameObj[1].GetComponent<AttributeList>().m_lstGameObj[2]);
        Assert.False(Game.IsOpen(SkillWindow));
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>The talent page once loaded and shown (looked up without filling in a blank part).</summary>
    private static AttributeList TalentPage()
    {
        GameObject page = Game.Find("PopUIRoot/SkillLevelUpRoot/MainPanelInfo/TianFuPanel(Clone)");
        return page != null && page.activeInHierarchy ? page.GetComponent<AttributeList>() : null;
    }

    private static GC_LevelUpTianFu_Ret LevelUp(int id, int level, int point)
    {
        GC_LevelUpTianFu_Ret ret = new GC_LevelUpTianFu_Ret();
        ret.Id = id;
        ret.Level = level;
        ret.Point = point;
        return ret;
    }
}
