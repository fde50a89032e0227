using System.Collections.Generic;
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;
using Xunit;

public class Job11SkillTests
{
    private const int SkillId = 1001;

    /// <summary>
    /// The skill bar's first cooldown skill (its button with AtkNum 1, skill 1001, open by function 140):
    /// pressing it sends CG_SKILL_USE, and the cooldown the server answers (30 s) runs on the bar, its
    /// mask shown and filled by the time left, its label counting the seconds. The skill window, opened
    /// from the function menu, levels the skill on its skill page's button and shows the server's new level;
    /// its passive tab's button switches to the passive page, which shows the passive skill (locked).
    /// </summary>
    [Fact]
    public void UsingASkillFromTheBarShowsItsRunningCooldownAndTheSkillPageLevelsItUp()
    {
        Game.EnterScene();
        AttributeList bar = SkillBar();
        GameObject button = bar.m_lstGameObj[10];
        UISprite mask = bar.m_lstGameObj[1].GetComponent<UISprite>();
        UILabel seconds = bar.m_lstGameObj[5].GetComponent<UILabel>();
        Assert.True(Game.FramesUntil(() => button.transform.Find("SkillId").GetComponent<UILabel>().text == SkillId.ToString(), 300), "the skill bar did not show the skill");
        Assert.False(mask.gameObject.activeSelf);
        // No player has hit the main player: the focus head (its icon entry 23) stays hidden.
        Assert.False(bar.m_lstGameObj[23].activeInHierarchy);

        Game.Click(button);
        Assert.True(Game.FramesUntil(() => mask.gameObject.activeSelf, 300), "the bar shows no cooldown");
        float fill = mask.fillAmount;
        Assert.InRange(fill, 0.5f, 1f);
        Assert.InRange(int.Parse(seconds.text), 16, 31);
        Program.RunFrames(30);
        Assert.True(mask.fillAmount < fill, "the cooldown does not run");

        // The function menu's skill entry opens the skill window (3053) on its skill page (tab 0);
        // the page selects the class's skill, and its level-up button levels it.
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_Skill).m_lstUIButton[0].gameObject);
        AutoSkillPanel page = null;
        Assert.True(Game.FramesUntil(() => (page = SkillPage()) != null, 300), "the skill page did not open");
        // The page is its own sub panel (UISubPanelPath 301), not the MoDuo window 301.
        Assert.Equal("SkillPanel(Clone)", page.gameObject.name);
        AttributeList widgets = page.GetAttrList();
        Assert.Equal("Sword Strike", page.m_SkillName.text);
        Assert.Equal("A sweeping sword strike that hits the enemies in front.", page.m_SkillDes.text);
        Assert.Equal("1", page.m_SkillLevel.text);
        Game.Click(widgets.m_lstGameObj[6]);
        Assert.True(Game.FramesUntil(() => page.m_SkillLevel.text == "2", 200), "the page did not show the new level");
        Assert.Equal(2, player.OwnSkillInfo[0].SkillLevel);
        // Its title bar reads the window's name from its UIInfo row (17).
        Assert.Equal("Skills", Game.Find("PopUIRoot/SkillLevelUpRoot/GameObj1").GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<UILabel>().text);
        // The tab bar (UIInfo row 17) shows the window's tabs; one click of the passive tab (3)
        // shows the passive page (UISubPanelPath 304).
        SkillTabCtrlLogic logic = ComponentFactory.Inst.GetComponent<SkillTabCtrlLogic>(UIManager.GetUIByUIInfo(SkillWindow));
        Game.Click(logic.commonTab.tabParent.transform.Find("3").gameObject);
        Assert.True(Game.FramesUntil(() => logic.m_PassiveSkillPanel != null && logic.m_PassiveSkillPanel.gameObject.activeInHierarchy, 300), "the passive page did not open");
        Assert.False(page.gameObject.activeInHierarchy);
        // It selects its first row: the passive skill's name, not yet owned (locked).
        Assert.Equal("Iron Body", logic.m_PassiveSkillPanel.SkillName.text);
        Assert.True(logic.m_PassiveSkillPanel.SkillLock.activeSelf);
        // The talents tab (5) shows the talent page with its rule line (StrDictionary 4100).
        Game.Click(logic.commonTab.tabParent.transform.Find("5").gameObject);
        GameObject talents = null;
        Assert.True(Game.FramesUntil(() => (talents = Game.Find("PopUIRoot/SkillLevelUpRoot/MainPanelInfo/TianFuPanel(Clone)")) != null && talents.activeInHierarchy, 300), "the talent page did not open");
        Assert.StartsWith("Spend talent points", talents.GetComponent<AttributeList>().m_lstGameObj[40].GetComponent<UILabel>().text);
        Game.Click(UIManager.GetUIByUIInfo(SkillWindow).GetComponent<AttributeList>().m_lstGameObj[1].GetComponent<AttributeList>().m_lstGameObj[2]);
        Assert.False(Game.IsOpen(SkillWindow));
        // A chat line "passive" brings it (GC_AddNewPassiveSkill 5001): the window opened again shows it owned.
        Game.ChatLine("passive");
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_Skill).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => (logic = ComponentFactory.Inst.GetComponent<SkillTabCtrlLogic>(UIManager.GetUIByUIInfo(SkillWindow))) != null, 300), "the skill window did not open again");
        Game.Click(logic.commonTab.tabParent.transform.Find("3").gameObject);
        Assert.True(Game.FramesUntil(() => logic.m_PassiveSkillPanel != null && logic.m_PassiveSkillPanel.gameObject.activeInHierarchy, 300), "the passive page did not open again");
        Assert.False(logic.m_PassiveSkillPanel.SkillLock.activeSelf);
        Game.Click(UIManager.GetUIByUIInfo(SkillWindow).GetComponent<AttributeList>().m_lstGameObj[1].GetComponent<AttributeList>().m_lstGameObj[2]);
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// The skill window's star sky tab (4) lists the star sky skins of SkillSkinBase, each by its star sky
    /// skill (SkillEx 5001, locked); the unlock button unlocks it (CG_UpgradeShenTongLevel_Ask) to its last level, whose panel describes it, its
    /// use button makes it the chosen star sky and the in-use button clears it (CG_SelectStarSkyIndex_Ask).
    /// </summary>
    [Fact]
    public void TheStarSkyTabUnlocksASkillAndChoosesIt()
    {
        Game.EnterScene();
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_Skill).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(SkillWindow), 300), "the skill window did not open");
        SkillTabCtrlLogic logic = ComponentFactory.Inst.GetComponent<SkillTabCtrlLogic>(UIManager.GetUIByUIInfo(SkillWindow));
        Game.Click(logic.commonTab.tabParent.transform.Find("4").gameObject);
        Assert.True(Game.FramesUntil(() => logic.m_StarSkySkillPanel != null && logic.m_StarSkySkillPanel.gameObject.activeInHierarchy, 300), "the star sky page did not open");
        AttributeList page = logic.m_StarSkySkillPanel.GetAttrList();
        Transform row = page.m_lstGameObj[1].transform.GetChild(0);
        Assert.Equal("Lock_001", row.name);
        Assert.Equal("Star Sky Blade", row.Find("Name").GetComponent<UILabel>().text);
        Game.Click(page.m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => row.name == "Active_001", 300), "the skill was not unlocked");
        Assert.Equal("1/1", row.Find("Level").GetComponent<UILabel>().text);
        // Unlocked, the unlock part is gone: its description, item slot and unlock button sit in the part the page hides.
        Assert.False(page.m_lstGameObj[3].activeInHierarchy || page.m_lstGameObj[4].activeInHierarchy || page.m_lstUIButton[3].gameObject.activeInHierarchy, "the unlock part still shows");
        // At its last level the max-level panel tells what it does (SkillCalculate 5001: 120 + 10 a level).
        Assert.True(page.m_lstGameObj[9].activeSelf, "the max-level panel is not shown");
        Assert.Equal("A blade of starlight strikes for 130% of attack.", page.m_lstGameObj[10].transform.Find("Desc").GetComponent<UILabel>().text);
        Game.Click(page.m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => page.m_lstUIButton[0].gameObject.activeSelf, 300), "the skill was not chosen");
        Assert.Equal(1, player.SelStarSkyIndex);
        Game.Click(page.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => page.m_lstUIButton[1].gameObject.activeSelf, 300), "the choice was not cleared");
        Assert.Equal(-1, player.SelStarSkyIndex);
        Game.Click(UIManager.GetUIByUIInfo(SkillWindow).GetComponent<AttributeList>().m_lstGameObj[1].GetComponent<AttributeList>().m_lstGameObj[2]);
        Assert.False(Game.IsOpen(SkillWindow));
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// The skill bar's cooldown skill pressed again while it cools down sends nothing and tells so in
    /// words (StrDictionary 1662380, SkillBarLogic.UseSkill).
    /// </summary>
    [Fact]
    public void ASkillPressedWhileCoolingDownTellsSoInWords()
    {
        Game.EnterScene();
        AttributeList bar = SkillBar();
        GameObject button = bar.m_lstGameObj[10];
        Assert.True(Game.FramesUntil(() => button.transform.Find("SkillId").GetComponent<UILabel>().text == SkillId.ToString(), 300), "the skill bar did not show the skill");
        Game.Click(button);
        Assert.True(Game.FramesUntil(() => bar.m_lstGameObj[1].activeSelf, 300), "the bar shows no cooldown");
        int uses = ServerLog.Count("CG_SKILL_USE");
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        Game.Click(button);
        Assert.Equal("The skill is cooling down", tips.DequeueTips().Message);
        Program.RunFrames(10);
        Assert.Equal(uses, ServerLog.Count("CG_SKILL_USE"));
    }

    /// <summary>
    /// On entering, the skill bar's plan button (its button 4, the plan info's icon, which the bar hides while plan
    /// switching, function 16, is shut) and its guardian button (its button 5, the guardian part, which it hides
    /// below level 90) cannot be pressed. Each was a blank part of its own, shown, whose press switched the plan
    /// and told so, or looked for a guardian to wear.
    /// </summary>
    [Fact]
    public void ThePlanAndGuardianButtonsAreHiddenWhileTheirPartsAreShut()
    {
        Game.EnterScene();
        AttributeList bar = SkillBar();
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        Program.RunFrames(10);
        Assert.True(player.AttrData.Level < 90);
        int activePlan = player.ActiveChangeShenTongId;
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        foreach (int button in new[] { 4, 5 })
        {
            Assert.False(bar.m_lstUIButton[button].gameObject.activeInHierarchy, "the skill bar's button " + button + " shows");
            UICamera.Click(bar.m_lstUIButton[button].gameObject);
        }
        Program.RunFrames(10);
        Assert.Equal(activePlan, player.ActiveChangeShenTongId);
        Assert.Null(tips.DequeueTips());
    }

    /// <summary>
    /// From level 90 (a chat line "level100") the skill bar's guardian part shows the worn guardian, read from
    /// the guardian slot (component 10, as the ladder page's guardian swap reads it): none is worn, so it shows
    /// the word Guardian and its empty mark, not the worn Sword (component 0, which the slot's id was). A chat
    /// line "guardian" brings an Exp Guardian into the bag, whose bag tip's Equip button puts it on (CG_EQUIP_ITEM; its
    /// CommonItem row lets every class and level wear it): the part names it, nothing thrown on the way (the equipment
    /// checks read its EquipAttr row); at level 20 it hides again.
    /// </summary>
    [Fact]
    public void TheGuardianPartReadsTheGuardianSlotNotTheWornSword()
    {
        Game.EnterScene();
        GameObject guardian = SkillBar().transform.Find("SkillPanel/SkillPanel/layermask/LadderMoveRoot/StarSoulMoveRoot/ShouHu").gameObject;
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        Assert.True(Game.FramesUntil(() => player.EquipPack.ItemList.Exists(i => i.GetName() == "Sword"), 300), "the sword is not worn");

        Game.ChatLine("level100", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => guardian.activeInHierarchy, 300), "the guardian part did not show at level 100");
        Assert.Equal("Guardian", guardian.transform.Find("Name").GetComponent<UILabel>().text);
        Assert.True(guardian.transform.Find("Sprite2").gameObject.activeSelf, "the empty guardian mark is not shown");

        Game.ChatLine("guardian", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => player.BackPack.ItemList.Exists(i => i.GetName() == "Exp Guardian"), 300), "the guardian is not in the bag");
        var thrown = new List<string>();
        Application.LogCallback onLog = (text, stack, type) =>
        {
            if (type == LogType.Exception)
            {
                thrown.Add(text + "\n" + stack);
            }
        };
        Application.logMessageReceived += onLog;
        try
        {
            Game.Click(Job09BagTests.BagButton);
            Assert.True(Game.FramesUntil(() => Game.IsOpen(Job09BagTests.BagUI), 100), "the bag did not open");
            Game.Click(Job09BagTests.Slots(UIManager.GetUIByUIInfo(Job09BagTests.BagUI).GetComponent<AttributeList>().m_lstGameObj[1]).Find(s => s.m_ItemCtrl.Item.ItemGuid == 70231).m_ItemCtrl.gameObject);
            int equips = ServerLog.Count("CG_EQUIP_ITEM");
            Game.Click(Job09BagTests.TipButton(1662151, UIInfo.CommonEquipTips));
            Assert.True(Game.FramesUntil(() => ServerLog.Count("CG_EQUIP_ITEM") == equips + 1, 100), "the guardian's Equip button sent nothing");
            Game.Click(UIManager.GetUIByUIInfo(Job09BagTests.BagUI).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
            Assert.True(Game.FramesUntil(() => guardian.transform.Find("Name").GetComponent<UILabel>().text == "Exp Guardian", 300), "the guardian part does not name the worn guardian");
            Program.RunFrames(10);
        }
        finally
        {
            Application.logMessageReceived -= onLog;
        }
        Assert.Empty(thrown);
        Assert.False(guardian.transform.Find("Sprite2").gameObject.activeSelf, "the empty guardian mark still shows");

        Game.ChatLine("level20", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => !guardian.activeInHierarchy, 300), "the guardian part stayed at level 20");
    }

    // The main UI's skill bar, once it shows.
    private static AttributeList SkillBar()
    {
        const string path = "BaseUIRoot/NewMainUI/GameObj5/SkillRoot";
        Assert.True(Game.FramesUntil(() => Game.Find(path) != null, 300), "the skill bar did not open");
        return Game.Find(path).GetComponent<AttributeList>();
    }

    private const int SkillWindow = EUIID.EUID_PlayerAttribute;

    private static AutoSkillPanel SkillPage()
    {
        GameObject window = UIManager.GetUIByUIInfo(SkillWindow);
        SkillTabCtrlLogic logic = window != null ? ComponentFactory.Inst.GetComponent<SkillTabCtrlLogic>(window) : null;
        return logic != null && logic.m_SkillPanel != null && logic.m_SkillPanel.gameObject.activeInHierarchy ? logic.m_SkillPanel : null;
    }

    /// <summary>
    /// A refused level-up (-1) changes nothing; a level for a skill not yet learned lands in the
    /// first free slot after the learned ones.
    /// </summary>
    [Fact]
    public void RefusedLevelUpChangesNothingAndANewSkillTakesTheNextFreeSlot()
    {
        Game.EnterScene();
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        Assert.True(Game.FramesUntil(() => player.OwnSkillInfo[0].SkillId == SkillId, 200), "the skill list did not arrive");
        int level = player.OwnSkillInfo[0].SkillLevel;

        GC_UpgradeSkillLevel_RetHandler.Execute(Upgrade(SkillId, -1));
        Assert.Equal(level, player.OwnSkillInfo[0].SkillLevel);

        GC_UpgradeSkillLevel_RetHandler.Execute(Upgrade(2002, 1));
        Assert.Equal(2002, player.OwnSkillInfo[1].SkillId);
        Assert.Equal(1, player.OwnSkillInfo[1].SkillLevel);
    }

    private static GC_UpgradeSkillLevel_Ret Upgrade(int skillId, int ret)
    {
        GC_UpgradeSkillLevel_Ret msg = new GC_UpgradeSkillLevel_Ret();
        msg.SkillId = skillId;
        msg.Ret = ret;
        return msg;
    }
}
