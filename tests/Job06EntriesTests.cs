using System.Linq;
using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 6, main UI entries: the main UI's buttons open their window or part, and each closes by its
/// own button; the role rename window takes a typed name.
/// </summary>
public class Job06EntriesTests
{
    private const string MainUI = "BaseUIRoot/NewMainUI/";
    private const string ChatBar = MainUI + "GameObj4/ChatUI";

    /// <summary>
    /// The flash-sale entry opens XianShiMiaoSha2 (853), whose close button closes it; the top-right
    /// menu's fold button (Menu1) folds the menu and unfolds it; the chat's action button shows the
    /// action panel (main UI part 195), whose close button hides it; the skill bar's guardian button,
    /// with no guardian to use, opens the guardian change window (379), whose two guardian rows offer
    /// their shop buttons, and whose close button closes it; reopened, a price the money is short of
    /// opens the recharge prompt (UIConfig.CZkuang), whose close button closes it.
    /// </summary>
    [Fact]
    public void TheMainUIEntriesOpenTheirWindowsAndPartsAndCloseByTheirButtons()
    {
        Game.EnterScene();
        Assert.True(Game.FramesUntil(() => Game.Find(MainUI + "GameObj7/XianShiMiaoSha2UI") != null && Game.Find(MainUI + "GameObj4/ChatUI") != null, 300), "the main UI parts did not open");

        Game.Click(MainUI + "GameObj7/XianShiMiaoSha2UI/Button0");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(853), 100), "the flash sale did not open");
        Game.Click(UIManager.GetUIByUIInfo(853).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(853), 100), "the flash sale did not close");

        const string Menu = MainUI + "GameObj1/MiniMapRoot/GameObj8/Top/TopRightMenu/GameObj0/Menu1";
        Transform arrow = Game.Find(Menu).transform.GetChild(0).GetChild(0);
        // The fold button takes one click per 0.2 s.
        Program.RunFrames(6);
        Game.Click(Menu);
        Assert.Equal(180, arrow.eulerAngles.z, 1);
        Program.RunFrames(6);
        Game.Click(Menu);
        Assert.Equal(0, arrow.eulerAngles.z, 1);

        Game.Click(MainUI + "GameObj4/ChatUI/Button15");
        GameObject pose = NewMianUIControlLogic.Instance.GetObjByAnchor(Games.GlobeDefine.EMainUIAchorType.Type_Center, 195);
        Assert.True(pose != null && pose.activeSelf, "the action panel did not show");
        Game.Click(pose.transform.Find("CloseBtn").gameObject);
        Assert.False(pose.activeSelf);

        // The skill bar's guardian button, the guardian part, shows from level 90 (a chat line "level100"; "level1" back).
        Game.ChatLine("level100", Game.WorldChannel);
        GameObject guardian = Game.Find(MainUI + "GameObj5/SkillRoot").GetComponent<AttributeList>().m_lstUIButton[5].gameObject;
        Assert.True(Game.FramesUntil(() => guardian.activeInHierarchy, 300), "the guardian button did not show at level 100");
        Game.Click(guardian);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(379), 100), "the guardian change window did not open");
        AttributeList window = UIManager.GetUIByUIInfo(379).GetComponent<AttributeList>();
        AttributeList ying = window.m_lstGameObj[0].GetComponent<AttributeList>();
        Assert.Equal("500", ying.m_lstLabel[0].text);
        Assert.Equal("Exp guardian: more experience from monsters, lasts 7 days", ying.m_lstLabel[2].text);
        Assert.True(ying.m_lstGameObj[0].activeSelf && !ying.m_lstGameObj[2].activeSelf, "the guardian not owned does not offer its buy buttons");
        Assert.Equal("300", window.m_lstGameObj[1].GetComponent<AttributeList>().m_lstLabel[1].text);
        Game.Click(window.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(379), 100), "the guardian change window did not close");

        // Reopened, its exp guardian's bound buy button, the player's bound yuan bao short of the
        // price, opens the recharge prompt over it, which names the money and closes by its button.
        Game.Click(guardian);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(379), 100), "the guardian change window did not reopen");
        Game.Click(UIManager.GetUIByUIInfo(379).GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<AttributeList>().m_lstGameObj[0]);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIConfig.CZkuang), 100), "the recharge prompt did not open");
        AttributeList prompt = UIManager.GetUIByUIInfo(UIConfig.CZkuang).GetComponent<AttributeList>();
        Assert.True(Game.FramesUntil(() => prompt.m_lstLabel[0].text == "Bound yuan bao", 100), "the recharge prompt names no money");
        Game.Click(prompt.m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIConfig.CZkuang), 100), "the recharge prompt did not close");
        UIManager.CloseUI(379);
        Game.ChatLine("level1", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.AttrData.Level == 1, 300), "the level did not go back");

        // The top-right menu's Offline button opens the offline reward window (234): the offline time
        // left (jobs.script: 125 minutes) as hours and minutes, the exp a minute (OfflineReward row 1),
        // and its close button closes it.
        Game.Click(MainUI + "GameObj1/MiniMapRoot/GameObj8/Top/TopRightMenu/GameObj0/OffLineReward");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.OfflineIncameUI), 100), "the offline reward window did not open");
        AttributeList offline = UIManager.GetUIByUIInfo(UIInfo.OfflineIncameUI).GetComponent<AttributeList>();
        Assert.Equal("02", offline.m_lstLabel[6].text);
        Assert.Equal("05", offline.m_lstLabel[7].text);
        Assert.Matches(@"^[1-9][0-9,]*/min$", offline.m_lstLabel[8].text);
        // Its reward tab's page shows the entering data's last offline reward (jobs.script) in words,
        // and each reward cell its count.
        Game.Click(offline.m_lstUIButton[2].gameObject);
        Assert.Equal("Items gained: 8   Equipment sold: 2   Devoured: 1", offline.m_lstLabel[9].text);
        Assert.Equal("Star soul levels gained: 2", offline.m_lstLabel[12].text);
        Transform cells = offline.m_lstGameObj[0].transform;
        Assert.Equal(new[] { "3", "5" }, Enumerable.Range(0, cells.childCount).Select(i => cells.GetChild(i).Find("ItemCountTxt/label").GetComponent<UILabel>().text).OrderBy(t => t));
        Game.Click(offline.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.OfflineIncameUI), 100), "the offline reward window did not close");

        // The role board's level seal button opens the level seal window, titled in words, which shows
        // the world level's next seal (LevelSealBase row 1; no seal in force) and its close button closes.
        Game.Click(MainUI + "GameObj2/PlayerInfoBoard/Button2");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.LevelSealUI), 100), "the level seal window did not open");
        Assert.Equal("Level Seal", Game.Find("PopUIRoot/LevelSeal/GameObj0/GameObj0").GetComponent<UILabel>().text);
        Assert.Equal("Next seal: level 120", Game.Find("PopUIRoot/LevelSeal/Tips/Tips1").GetComponent<UILabel>().text);
        Assert.Equal("While a seal is in force, players below its level gain extra experience", Game.Find("PopUIRoot/LevelSeal/Tips/Tips2").GetComponent<UILabel>().text);
        Assert.Equal("No level seal in force", Game.Find("PopUIRoot/LevelSeal/Time/Label").GetComponent<UILabel>().text);
        Game.Click(UIManager.GetUIByUIInfo(UIInfo.LevelSealUI).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.LevelSealUI), 100), "the level seal window did not close");

        // A chat line "seal" (jobs.script: that seal in force, to 2035) puts the window, opened again, in its
        // sealed state, in words with its countdown; its Join opens the seal trial's enter window (424): its copy
        // scene, entries and levels.
        Game.ChatLine("seal", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.Seal, 300), "the seal did not come");
        Game.Click(MainUI + "GameObj2/PlayerInfoBoard/Button2");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.LevelSealUI), 100), "the level seal window did not open");
        Assert.Equal("The world level is sealed at level 120. Players of level 70 and over may challenge the seal trial", Game.Find("PopUIRoot/LevelSeal/Tips/Tips").GetComponent<UILabel>().text);
        Assert.Equal("The seal lifts in", Game.Find("PopUIRoot/LevelSeal/Time/Label").GetComponent<UILabel>().text);
        Assert.Matches(@"^[1-9][0-9]*d [0-9]+h [0-9]+min [0-9]+s$", Game.Find("PopUIRoot/LevelSeal/Time/SealTime").GetComponent<UILabel>().text);

        Game.Click(UIManager.GetUIByUIInfo(UIInfo.LevelSealUI).GetComponent<AttributeList>().m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.LevelSealCopySceneEnterPanel) && !Game.IsOpen(UIInfo.LevelSealUI), 100), "Join did not open the seal trial's enter window");
        GameObject enter = UIManager.GetUIByUIInfo(UIInfo.LevelSealCopySceneEnterPanel);
        AttributeList parts = enter.GetComponent<AttributeList>();
        Assert.Equal("Seal Trial", parts.m_lstGameObj[0].GetComponent<UILabel>().text);
        Assert.Equal("3/3", parts.m_lstGameObj[2].GetComponent<UILabel>().text);
        Assert.Equal("70 lv", parts.m_lstGameObj[5].GetComponent<UILabel>().text);
        Assert.Equal("Defeat the seal's guardians while the world level is sealed", parts.m_lstGameObj[6].GetComponent<UILabel>().text);
        Assert.Equal("Lv 120", enter.transform.Find("SealInfo/chuanshuo/Label").GetComponent<UILabel>().text);
        Assert.Equal("Lv 70-119", enter.transform.Find("SealInfo/shishi/Label").GetComponent<UILabel>().text);
        Assert.Equal("Challenge", parts.m_lstGameObj[19].transform.GetChild(0).GetComponent<UILabel>().text);
        // Its bracket buttons (named 0 and 1 in the prefab) pick the upper bracket (row 101) and the lower (102).
        Game.Click(parts.m_lstUIButton[1].gameObject);
        Assert.Equal(Vector3.one, enter.transform.Find("SealInfo/chuanshuo/select").localScale);
        Assert.Equal(Vector3.zero, enter.transform.Find("SealInfo/shishi/select").localScale);
        Game.Click(parts.m_lstUIButton[2].gameObject);
        Assert.Equal(Vector3.zero, enter.transform.Find("SealInfo/chuanshuo/select").localScale);
        Assert.Equal(Vector3.one, enter.transform.Find("SealInfo/shishi/select").localScale);
        // Below the copy scene's level 70, its Challenge tips the level and asks no copy scene.
        int asks = ServerLog.Count("CG_RequestGoToCopyScene");
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        Game.Click(parts.m_lstUIButton[4].gameObject);
        Assert.Equal("Your level does not meet this copy scene's requirement", tips.DequeueTips().Message);
        Assert.Equal(asks, ServerLog.Count("CG_RequestGoToCopyScene"));
        Game.Click(parts.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.LevelSealCopySceneEnterPanel), 100), "the seal trial's enter window did not close");

        // The function menu's CollectSuit entry opens the collect-suit window (3077), titled (UIInfo row 668), which
        // lists the suit (TaoZhuangBase row 1, its owned cloth one of three pieces) with its pieces and its three
        // bonus rows (TaoZhuangAttr); its title's close button closes it.
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_CollectSuit).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_CollectSuitUI), 100), "the collect-suit window did not open");
        AttributeList suit = UIManager.GetUIByUIInfo(EUIID.EUID_CollectSuitUI).GetComponent<AttributeList>();
        AttributeList title = suit.m_lstGameObj[0].GetComponent<AttributeList>();
        Assert.Equal("Suit Collection", title.m_lstGameObj[0].GetComponent<UILabel>().text);
        Assert.Equal("Pine Wanderer", Game.Find("PopUIRoot/CollectSuitPanel/GameObj1/1/Label0").GetComponent<UILabel>().text);
        Assert.Equal("（1/3）", Game.Find("PopUIRoot/CollectSuitPanel/GameObj1/1/Label1").GetComponent<UILabel>().text);
        Assert.Equal(3, Enumerable.Range(0, suit.m_lstGameObj[3].transform.childCount).Count(i => suit.m_lstGameObj[3].transform.GetChild(i).gameObject.activeSelf));
        // Each piece (PlayerSkinBase rows 2, 3 and the class's cloth, 1) shows its unlock item.
        Assert.Equal(new[] { "Shen Robe", "Divine Robe", "Orange Robe" }, Enumerable.Range(0, 3).Select(i => ComponentFactory.Inst.GetComponent<UIItemCtrl>(suit.m_lstGameObj[3].transform.GetChild(i).gameObject).Item.GetCommonItemTab?.Name));
        Assert.Equal("3-piece bonus", suit.m_lstGameObj[8].transform.Find("Name").GetComponent<UILabel>().text);
        Assert.Contains("Dodge", suit.m_lstGameObj[8].transform.Find("AttrList").GetChild(0).GetComponent<UILabel>().text);
        Game.Click(title.m_lstGameObj[2]);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(EUIID.EUID_CollectSuitUI), 100), "the collect-suit window did not close");
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// The function menu's Blood, Ben Yuan, Jie Yuan and Gu Shen entries open their windows, and War Pet's
    /// window (its entry locked in the tests' script) opens over the menu; each closes by its title's close
    /// button (the window's AttributeList object 0, or 1 beside a page at 0) and the menu comes back.
    /// </summary>
    [Fact]
    public void TheFunctionMenusWindowsCloseByTheirTitlesCloseButton()
    {
        Game.EnterScene();
        foreach (var (entry, window, title) in new[] { (EMenuId.EMID_WarPet, EUIID.EUID_WarPetUI, 0), (EMenuId.EMID_Blood, EUIID.EUID_BloodPactUI, 1),
            (EMenuId.EMID_BenYuan, EUIID.EUID_BenYuanUI, 1), (EMenuId.EMID_JieYuan, EUIID.EUID_JieYuanUI, 0), (EMenuId.EMID_Gushen, EUIID.EUID_Gushen, 0) })
        {
            AttributeList item = Job28FunctionOpenTests.MenuEntry(entry);
            if (entry == EMenuId.EMID_WarPet)
                UIManager.ShowUI(window);
            else
                Game.Click(item.m_lstUIButton[0].gameObject);
            Assert.True(Game.FramesUntil(() => Game.IsOpen(window), 100), "window " + window + " did not open");
            AttributeList parts = UIManager.GetUIByUIInfo(window).GetComponent<AttributeList>();
            Game.Click(parts.m_lstGameObj[title].GetComponent<AttributeList>().m_lstGameObj[2]);
            Assert.True(Game.FramesUntil(() => !Game.IsOpen(window), 100), "window " + window + "'s close button left it open");
        }
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// The Jie Yuan window, titled Jie Yuan, holds its level-up page (object 1): the jie yuan worn on entering at its slot's
    /// level 1, its exp reads 0/100; its info line tells what a level-up is; the page's own close button closes the window.
    /// </summary>
    [Fact]
    public void TheJieYuanWindowsLevelUpPageShowsAndItsCloseButtonClosesTheWindow()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_JieYuan).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_JieYuanUI), 100), "the jie yuan window did not open");
        AttributeList window = UIManager.GetUIByUIInfo(EUIID.EUID_JieYuanUI).GetComponent<AttributeList>();
        // The title bar shows the window's title (UIInfo 3062's title text).
        Assert.Equal("Jie Yuan", window.m_lstGameObj[0].GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<UILabel>().text);
        AttributeList page = window.m_lstGameObj[1].GetComponent<AttributeList>();
        Assert.Equal("0/100", page.m_lstLabel[4].text);
        Assert.Equal("Each level belongs to its slot: the Jie Yuan worn there takes the slot's attributes. A level-up costs Jie Yuan points.", page.m_lstLabel[0].text);
        Game.Click(page.m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(EUIID.EUID_JieYuanUI), 100), "the level-up page's close button left the window open");
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// The Jie Yuan window opened a third time from the menu (closed each time by its level-up page's close button)
    /// holds one handler a button of its level-up page (its level-up, auto start, auto stop and close buttons),
    /// that opening's page's own: a level-up click would send one ask.
    /// </summary>
    [Fact]
    public void TheJieYuanWindowOpenedThriceHoldsOneHandlerAButton()
    {
        Game.EnterScene();
        AttributeList page = null;
        for (int i = 0; i < 3; i++)
        {
            if (page != null)
            {
                Game.Click(page.m_lstUIButton[3].gameObject);
                Assert.True(Game.FramesUntil(() => !Game.IsOpen(EUIID.EUID_JieYuanUI), 100), "the level-up page's close button left the window open");
            }
            Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_JieYuan).m_lstUIButton[0].gameObject);
            Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_JieYuanUI), 100), "the jie yuan window did not open");
            page = UIManager.GetUIByUIInfo(EUIID.EUID_JieYuanUI).GetComponent<AttributeList>().m_lstGameObj[1].GetComponent<AttributeList>();
        }
        Assert.All(page.m_lstUIButton.GetRange(0, 4), button => Assert.Single(button.onClick));
        Game.Click(page.m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(EUIID.EUID_JieYuanUI), 100), "the level-up page's close button left the window open");
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// The limit-activity part is hidden (the prefab holds it so) until the server's activity announcement
    /// (jobs.script: the answer to the chat line "racing", LimitActivityBroadcast row 3) shows it; its close
    /// button hides it.
    /// </summary>
    [Fact]
    public void AnActivityAnnouncementShowsTheLimitActivityPartWhichClosesByItsButton()
    {
        Game.EnterScene();
        const string Part = MainUI + "GameObj3/LimitActivityRoot/Activity";
        Assert.True(Game.FramesUntil(() => Game.Find(MainUI + "GameObj3/LimitActivityRoot") != null && Game.Find(ChatBar) != null, 300), "the limit-activity root did not load");
        Assert.Null(Game.Find(Part));

        Game.Click(Game.Find(ChatBar).GetComponent<AttributeList>().m_lstUIButton[2].gameObject);
        AttributeList room = Game.Find(MainUI + "GameObj7/ChatRoomRoot/ChatRoom").GetComponent<AttributeList>();
        room.m_lstGameObj[5].GetComponent<UIInput>().value = "racing";
        Game.Click(room.m_lstUIButton[15].gameObject);
        Game.Click(room.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.Find(Part) != null, 300), "the announcement did not show the limit-activity part");
        Game.Click(Part + "/Padding/TweenRoot/CloseBtn");
        Assert.True(Game.FramesUntil(() => Game.Find(Part) == null, 100), "the limit-activity part did not close");
    }

    /// <summary>
    /// The role window's rename button opens TipChangeName; a typed name makes its OK button
    /// clickable (a rename is free below the top level), OK asks to confirm with the name (a name of
    /// digits only is refused in words, asking nothing), and the title's close button closes the window.
    /// </summary>
    [Fact]
    public void TheRenameWindowTakesATypedNameAndClosesByItsButton()
    {
        Game.EnterScene();
        Game.Click(MainUI + "GameObj2/PlayerInfoBoard/Button3");
        StandardAttributeLogic page = null;
        Assert.True(Game.FramesUntil(() => (page = AttributePage()) != null, 300), "the role window's attribute page did not open");
        Game.Click(page.GetAttrList().m_lstGameObj[16]);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIConfig.RenovateNamePanel), 100), "the rename window did not open");
        AttributeList window = UIManager.GetUIByUIInfo(UIConfig.RenovateNamePanel).GetComponent<AttributeList>();
        Assert.False(window.m_lstGameObj[5].activeInHierarchy);

        // A name of digits only, too long for a 32-bit number, is refused in words and asks nothing.
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        window.m_lstGameObj[3].GetComponent<UIInput>().value = "12345678901";
        while (tips.DequeueTips() != null) { }
        Game.Click(window.m_lstGameObj[5]);
        Program.RunFrames(5);
        Assert.False(Game.IsOpen(UIInfo.MessageBoxBasic), "a name of digits only asked to confirm");
        Assert.Equal("A name cannot be only digits", tips.DequeueTips()?.Message);

        window.m_lstGameObj[3].GetComponent<UIInput>().value = "Renamed";
        Game.Click(window.m_lstGameObj[5]);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.MessageBoxBasic), 100), "OK asked nothing");
        Assert.Contains("Renamed", Game.Find("MessageUIRoot/MessageBox/Content/Text").GetComponent<UILabel>().text);
        Game.Click("MessageUIRoot/MessageBox/CancelButton");

        Game.Click(window.m_lstGameObj[8].GetComponent<AttributeList>().m_lstGameObj[2]);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIConfig.RenovateNamePanel), 100), "the rename window did not close");
        if (Game.IsOpen(EUIID.UI_RoleCheck))
        {
            Game.Click("PopUIRoot/PlayerAttrUI/GameObj4/GameObj2");
        }
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(EUIID.UI_RoleCheck), 100), "the role window did not close");
    }

    /// <summary>
    /// The role board's PK mode button, named Peace, opens the PK mode window (295) on the entering mode, peace; its Force
    /// button asks for that mode and closes the window, the button is named Force, and the window opened again marks Force; Peace puts it back.
    /// </summary>
    [Fact]
    public void ThePkModeWindowsForceButtonChangesTheMode()
    {
        Game.EnterScene();
        const string Modes = "PopUIRoot/PkModeChange/Anchor/PositionRoot/";
        Assert.Equal("Peace", Game.Find(MainUI + "GameObj2/PlayerInfoBoard/GameObj10/Label").GetComponent<UILabel>().text);
        Game.Click(MainUI + "GameObj2/PlayerInfoBoard/GameObj10");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(295), 100), "the PK mode window did not open");
        Assert.True(Marked("PeaceBtn") && !Marked("ForceBtn") && !Marked("CampBtn"), "the window does not mark peace alone");
        Game.Click(Modes + "ForceBtn");
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(295), 100), "the Force button left the window open");
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.EnterSceneCache.PkModelId == (int)PkModel.EPK_Force, 100), "the mode did not change");
        Assert.Equal("Force", Game.Find(MainUI + "GameObj2/PlayerInfoBoard/GameObj10/Label").GetComponent<UILabel>().text);

        Game.Click(MainUI + "GameObj2/PlayerInfoBoard/GameObj10");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(295), 100), "the PK mode window did not reopen");
        Assert.True(Marked("ForceBtn") && !Marked("PeaceBtn"), "the window does not mark force");
        Game.Click(Modes + "PeaceBtn");
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(295) && GameManager.gameManager.PlayerDataPool.EnterSceneCache.PkModelId == (int)PkModel.EPK_Peace, 100), "Peace did not put the mode back");
    }

    private static bool Marked(string mode)
    {
        return UIManager.GetUIByUIInfo(295).transform.Find("Anchor/PositionRoot/" + mode + "/Selected").gameObject.activeSelf;
    }

    private static StandardAttributeLogic AttributePage()
    {
        GameObject window = UIManager.GetUIByUIInfo(EUIID.UI_RoleCheck);
        return window == null ? null : window.GetComponentsInChildren<Transform>()
            .Select(t => ComponentFactory.Inst.GetComponent<StandardAttributeLogic>(t.gameObject))
            .FirstOrDefault(c => c != null);
    }
}
