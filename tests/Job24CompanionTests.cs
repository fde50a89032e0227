using System.Linq;
using Garrevex;
using UnityEngine;
using Xunit;

// Job 24: the war-pet window opens as the function menu's war-pet entry opens it
// (FunctionMenuItem.WarPetBtnOnClick); a mount is chosen to ride in the pet window (opened by the
// function menu's pet entry, function 17) on its mount tab (tab 2): the
// mount's row, then the page's ride button; tests/data/jobs.script answers the request.
public class Job24CompanionTests
{
    [Fact]
    public void TheWarPetWindowOpens()
    {
        Game.EnterScene();
        UIManager.ShowUI(EUIID.EUID_WarPetUI);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_WarPetUI), 100), "the war-pet window did not open");
        Assert.NotNull(ComponentFactory.Inst.GetComponent<CombatPetUI>(UIManager.GetUIByUIInfo(EUIID.EUID_WarPetUI)));
        UIManager.CloseUI(EUIID.EUID_WarPetUI);
    }

    [Fact]
    public void ChoosingAMountToRideStoresTheChosenMount()
    {
        Game.EnterScene();
        Games.Pet.PetData pets = GameManager.gameManager.PlayerDataPool.PetData;
        Assert.NotEqual(2, pets.SelMountIdx);
        // The train tab (tab 0; the entry opens the window on another tab while the holy spirit has its red point).
        GameObject window = OpenPetWindowOnTab(0);
        // The train page's skill button opens the mount skill panel, which counts the skills (none here), and its close button.
        PetTrainUILogic train = null;
        Assert.True(Game.FramesUntil(() => (train = ComponentFactory.Inst.GetComponentInChildren<PetTrainUILogic>(window)) != null && train.gameObject.activeInHierarchy, 100), "the train page did not open");
        // Its attribute grid lists the mount's HP of PetBase 1.
        Transform attrRow = train.GetAttrList().m_lstGameObj[0].transform.GetChild(0);
        Assert.True(attrRow.gameObject.activeSelf, "the train page lists no attribute");
        Assert.Equal("100", attrRow.Find("AttrValue").GetComponent<UILabel>().text);
        // The train page's single train (the feed item, PetBase 1's 102000001, in the bag) sends one ask, and the page shows the exp it brought (50 of 100).
        int feeds = ServerLog.Count("CG_PetAddExp_Ask");
        Game.Click(train.GetAttrList().m_lstUIButton[5].gameObject);
        Assert.True(Game.FramesUntil(() => ServerLog.Count("CG_PetAddExp_Ask") == feeds + 1, 300), "the single train sent nothing");
        Assert.True(Game.FramesUntil(() => train.GetAttrList().m_lstLabel[2].text == "[FBFFFF]50/[B8D7FF]100", 300), "the train page shows no exp: " + train.GetAttrList().m_lstLabel[2].text);
        Game.Click(train.GetAttrList().m_lstUIButton[0].gameObject);
        PetSkillUILogic skills = null;
        Assert.True(Game.FramesUntil(() => (skills = ComponentFactory.Inst.GetComponentInChildren<PetSkillUILogic>(window)) != null, 100), "the skill panel did not open");
        Assert.Equal("[FFFFFF]0/0[-]", skills.GetAttrList().m_lstGameObj[4].GetComponent<UILabel>().text);
        Game.Click(skills.GetAttrList().m_lstUIButton[0].gameObject);
        Game.Click(PetTabs(window).m_lstGameObj[1].transform.GetChild(2).gameObject);
        PetIllusionUILogic page = null;
        Assert.True(Game.FramesUntil(() => (page = ComponentFactory.Inst.GetComponentInChildren<PetIllusionUILogic>(window)) != null, 100), "the mount page did not open");
        AttributeList mounts = page.GetAttrList();
        Game.Click(mounts.m_lstGameObj[1].transform.Find("2").gameObject);
        Assert.Equal("Red Steed", mounts.m_lstGameObj[33].GetComponent<UILabel>().text);
        Game.Click(mounts.m_lstUIButton[6].gameObject);
        Assert.True(Game.FramesUntil(() => pets.SelMountIdx == 2, 300), "the chosen mount did not change");
        Assert.True(mounts.m_lstGameObj[1].transform.Find("2/Mount").gameObject.activeSelf);
        Assert.False(mounts.m_lstGameObj[15].GetComponent<UIButton>().isEnabled);
        // The page's description button shows the chosen mount's description.
        Game.Click(mounts.m_lstUIButton[5].gameObject);
        Assert.Equal("A swift red steed.", mounts.m_lstGameObj[23].GetComponent<UILabel>().text);
        // The type filter starts on All; its button shows the type buttons, and a chosen type names itself and hides them.
        Assert.Equal("All", mounts.m_lstGameObj[38].GetComponent<UILabel>().text);
        Assert.False(mounts.m_lstGameObj[34].activeSelf, "the type filter's panel shows on opening");
        Game.Click(mounts.m_lstUIButton[2].gameObject);
        Assert.True(mounts.m_lstGameObj[34].activeSelf, "the filter button did not show the type buttons");
        Transform special = mounts.m_lstGameObj[40].transform.Find("2");
        Assert.Equal("Special mounts", special.Find("Label").GetComponent<UILabel>().text);
        Game.Click(special.gameObject);
        Assert.Equal("Special mounts", mounts.m_lstGameObj[38].GetComponent<UILabel>().text);
        Assert.False(special.gameObject.activeInHierarchy, "the chosen type left the type buttons shown");
        // Each type lists its own mounts (PetMount.UnLockType 1 normal, 2 item-unlocked): Special the Red Steed, Normal the Grey Steed, All both.
        System.Func<string> listed = () => string.Join(",", Enumerable.Range(0, mounts.m_lstGameObj[1].transform.childCount)
            .Select(i => mounts.m_lstGameObj[1].transform.GetChild(i)).Where(t => t.gameObject.activeSelf).Select(t => t.name));
        Assert.Equal("2", listed());
        // The special mount shows its item-unlock panel with its text, the normal one its attribute panel.
        Game.Click(mounts.m_lstGameObj[1].transform.Find("2").gameObject);
        Assert.True(mounts.m_lstGameObj[26].activeSelf, "the special mount shows no item-unlock panel");
        Assert.Equal("The Red Steed answers to the Red Steed Whistle.", mounts.m_lstGameObj[27].GetComponent<UILabel>().text);
        Game.Click(mounts.m_lstUIButton[2].gameObject);
        Game.Click(mounts.m_lstGameObj[40].transform.Find("1").gameObject);
        Assert.Equal("1", listed());
        Game.Click(mounts.m_lstGameObj[1].transform.Find("1").gameObject);
        Assert.True(mounts.m_lstGameObj[3].activeSelf && !mounts.m_lstGameObj[26].activeSelf, "the normal mount does not show its attribute panel");
        Game.Click(mounts.m_lstUIButton[2].gameObject);
        Game.Click(mounts.m_lstGameObj[40].transform.Find("3").gameObject);
        Assert.Equal("1,2", listed());
        UIManager.CloseUI(EUIID.EUID_Pet);
        Job28FunctionOpenTests.CloseMenu();
    }

    // A special mount's item unlock: the chat line `redsteed` takes the Red Steed (PetMount 2) away and brings its five
    // whistles; the mount page (whose normal Grey Steed shows no unlock) unlocks it: its unlock button spends them (CG_UnlockPetMount) and the page shows the mount unlocked.
    [Fact]
    public void TheMountPagesUnlockButtonUnlocksTheSpecialMount()
    {
        Game.EnterScene();
        Games.Item.CItemContainer bag = GameManager.gameManager.PlayerDataPool.BackPack;
        Game.ChatLine("redsteed", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => bag.GetItemCountByDataId(102500070) == 5 && !GameManager.gameManager.PlayerDataPool.PetData.IsActiveMount(2), 300), "the chat line brought no whistles");
        GameObject window = OpenPetWindowOnTab(2);
        PetIllusionUILogic page = null;
        Assert.True(Game.FramesUntil(() => (page = ComponentFactory.Inst.GetComponentInChildren<PetIllusionUILogic>(window)) != null, 100), "the mount page did not open");
        AttributeList mounts = page.GetAttrList();
        // The five whistles light the window's mount tab (a mount of item unlock, PetMount UnLockType 2, can be unlocked).
        Assert.True(ComponentFactory.Inst.GetComponentsInChildren<UICommonRightDiamondTabItem>(window).Find(t => t.tabId == 2).redPoint.activeSelf, "the mount tab shows no red point");
        // The Grey Steed, a normal mount, shows no item unlock's slot and button.
        Game.Click(mounts.m_lstGameObj[1].transform.Find("1").gameObject);
        Assert.False(mounts.m_lstUIButton[8].gameObject.activeInHierarchy || mounts.m_lstGameObj[29].activeInHierarchy, "the normal mount shows the item unlock's slot and button");
        Assert.False(mounts.m_lstGameObj[47].activeInHierarchy || mounts.m_lstGameObj[49].activeInHierarchy, "the normal mount shows the unlock red point or effect");
        Game.Click(mounts.m_lstGameObj[1].transform.Find("2").gameObject);
        Assert.True(mounts.m_lstGameObj[28].activeSelf && !mounts.m_lstGameObj[30].activeSelf, "the Red Steed shows no unlock");
        Assert.True(mounts.m_lstGameObj[47].activeInHierarchy && mounts.m_lstGameObj[49].activeInHierarchy, "the Red Steed's five whistles light no unlock red point and effect");
        Assert.Equal("300", mounts.m_lstGameObj[4].GetComponent<UILabel>().text);
        Assert.Equal("60", mounts.m_lstGameObj[5].GetComponent<UILabel>().text);
        Game.Click(mounts.m_lstUIButton[8].gameObject);
        Assert.True(Game.FramesUntil(() => !mounts.m_lstGameObj[28].activeSelf && mounts.m_lstGameObj[30].activeSelf, 300), "the page still shows the Red Steed locked");
        Assert.False(mounts.m_lstGameObj[29].activeInHierarchy, "the whistle slot still shows after the unlock");
        Assert.False(mounts.m_lstUIButton[8].gameObject.activeInHierarchy, "the unlock button still shows after the unlock");
        Assert.Equal(0, bag.GetItemCountByDataId(102500070));
        UIManager.CloseUI(EUIID.EUID_Pet);
        Job28FunctionOpenTests.CloseMenu();
    }

    // Mount soul stones: the train page's soul stone button opens the soul stone panel, a row a mount
    // stone of PetSoulStone (its item in the bag); the row's use button raises the stone's level
    // (CG_AddPetSoulStone_Ask, answered by the scripts) and the row shows it with its attribute.
    [Fact]
    public void TheTrainPagesSoulStonesRaiseAStone()
    {
        Game.EnterScene();
        GameObject window = OpenPetWindowOnTab(0);
        PetTrainUILogic train = null;
        Assert.True(Game.FramesUntil(() => (train = ComponentFactory.Inst.GetComponentInChildren<PetTrainUILogic>(window)) != null && train.gameObject.activeInHierarchy, 100), "the train page did not open");
        Game.Click(train.GetAttrList().m_lstUIButton[1].gameObject);
        PetSoulStoneUILogic stones = null;
        Assert.True(Game.FramesUntil(() => (stones = ComponentFactory.Inst.GetComponentInChildren<PetSoulStoneUILogic>(window)) != null, 100), "the soul stone panel did not open");
        Transform row = stones.GetAttrList().m_lstGameObj[1].transform.GetChild(0);
        Assert.Equal("1", row.name);
        UILabel level = row.Find("ExpBg/Level").GetComponent<UILabel>();
        Assert.Equal("0/10", level.text);
        Game.Click(row.Find("UseBtn").gameObject);
        Assert.True(Game.FramesUntil(() => level.text == "1/10", 300), "the stone did not rise: " + level.text);
        Assert.Equal("[98d5ea]HP[-][34BA45] +50[-]", row.Find("AtrBg/0").GetComponent<UILabel>().text);
        UIManager.CloseUI(EUIID.EUID_Pet);
        Job28FunctionOpenTests.CloseMenu();
    }

    // Holy spirits: the pet window's holy spirit tab (tab 1) shows a card for the spirit of ShengLingBase;
    // its action button activates the spirit (tests/data/jobs.script answers) and the page shows its level, its
// enhancement's attributes and its step.
    [Fact]
    public void TheHolySpiritPageActivatesTheSpirit()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_Pet).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_Pet), 100), "the pet window did not open");
        GameObject window = UIManager.GetUIByUIInfo(EUIID.EUID_Pet);
        // The spirit can be activated (its red point): the entry opens the window on the holy spirit page.
        PetShengLingUILogic page = null;
        Assert.True(Game.FramesUntil(() => (page = ComponentFactory.Inst.GetComponentInChildren<PetShengLingUILogic>(window)) != null && page.gameObject.activeInHierarchy, 100), "the holy spirit page did not open");
        AttributeList attr = page.GetAttrList();
        Assert.Equal("Seal", attr.m_lstLabel[0].text);
        // Its tab is named in words.
        Assert.Contains(ComponentFactory.Inst.GetComponentsInChildren<UICommonRightDiamondTabItem>(window), t => t.label.text.EndsWith("]Holy Spirit"));
        Game.Click(attr.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.PetData.GetShengLingItem(1) != null, 300), "the spirit was not activated");
        Assert.Equal("Lv.0", attr.m_lstLabel[1].text);
        Assert.Equal("HP +50", attr.m_lstLabel[3].text);
        // Its card names the spirit's step; the enhancement tab's action raises its level.
        UILabel step = attr.m_lstGameObj[0].transform.GetChild(0).GetComponent<AttributeList>().m_lstGameObj[4].GetComponent<UILabel>();
        Assert.True(Game.FramesUntil(() => step.text == "Step 1", 300), "the card names no step: " + step.text);
        Game.Click(attr.m_lstUIButton[1].gameObject);
        Game.Click(attr.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => attr.m_lstLabel[1].text == "Lv.1", 300), "the enhancement did not raise the spirit: " + attr.m_lstLabel[1].text);
        Assert.Equal("HP +100", attr.m_lstLabel[3].text);
        // The step tab's action raises the spirit's step (ShengLingLevelUp 201000), which the page names.
        Game.Click(attr.m_lstUIButton[2].gameObject);
        Game.Click(attr.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => attr.m_lstLabel[2].text == "Tier 1", 300), "the step-up did not raise the spirit: " + attr.m_lstLabel[2].text);
        UIManager.CloseUI(EUIID.EUID_Pet);
        Job28FunctionOpenTests.CloseMenu();
    }

    // Divine beasts: the ShenShou window (opened by the function menu's entry, function 163, on its beast
    // tab) lists the beast of ShenShouBase; the page's fight button sends it to fight and, clicked
    // again, to rest, and its add button adds a fighting place (tests/data/jobs.script answers them).
    [Fact]
    public void TheDivineBeastPagesFightButtonSendsTheBeastToFightAndBack()
    {
        Game.EnterScene();
        ShenShouData beasts = GameManager.gameManager.PlayerDataPool.ShenShouData;
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_ShenShou).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_ShenShouUI), 100), "the ShenShou window did not open");
        ShenShouUnitUILogic page = null;
        Assert.True(Game.FramesUntil(() => (page = ComponentFactory.Inst.GetComponentInChildren<ShenShouUnitUILogic>(UIManager.GetUIByUIInfo(EUIID.EUID_ShenShouUI))) != null, 100), "the beast page did not open");
        AttributeList attr = page.GetAttrList();
        Assert.Equal("Qilin", attr.m_lstLabel[0].text);
        Game.Click(attr.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => beasts.IsSelect(1), 300), "the beast did not go to fight");
        Assert.True(attr.m_lstGameObj[5].activeSelf);
        Game.Click(attr.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !beasts.IsSelect(1), 300), "the beast did not rest");
        // The add button asks for a fighting place; the page shows the answer's count.
        Game.Click(attr.m_lstUIButton[2].gameObject);
        Assert.True(Game.FramesUntil(() => attr.m_lstLabel[2].text == "0/1", 300), "the added fighting place does not show: " + attr.m_lstLabel[2].text);
        UIManager.CloseUI(EUIID.EUID_ShenShouUI);
        Job28FunctionOpenTests.CloseMenu();
    }

    // The beast page's five equipment slots (ShenShouBase's EquipQuality columns) name an empty slot's least quality and part.
    [Fact]
    public void TheDivineBeastPagesSlotsNameTheirParts()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_ShenShou).m_lstUIButton[0].gameObject);
        ShenShouUnitUILogic page = null;
        Assert.True(Game.FramesUntil(() => (page = ComponentFactory.Inst.GetComponentInChildren<ShenShouUnitUILogic>(UIManager.GetUIByUIInfo(EUIID.EUID_ShenShouUI))) != null, 100), "the beast page did not open");
        Transform slots = page.GetAttrList().m_lstGameObj[2].transform;
        Assert.Equal(5, slots.childCount);
        Assert.Equal("Green or better: Horn", slots.GetChild(1).Find("GameObj5").GetComponent<UILabel>().text);
        UIManager.CloseUI(EUIID.EUID_ShenShouUI);
        Job28FunctionOpenTests.CloseMenu();
    }

    // The divine beast window (opened by the function menu's entry, on its beast tab) has its
    // two tabs; the Strengthen tab shows the strengthen page on the beast's worn Beast Claw (+1), whose
    // auto button marks the bag's Beast Essence and whose strengthen raises the claw to 2; the claw's
    // double click takes it off into the beast bag, whose double click puts it back (tests/data/jobs.script answers).
    [Fact]
    public void TheDivineBeastWindowsStrengthenTabStrengthensTheWornPiece()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_ShenShou).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_ShenShouUI), 100), "the ShenShou window did not open");
        GameObject window = UIManager.GetUIByUIInfo(EUIID.EUID_ShenShouUI);
        System.Collections.Generic.List<UICommonRightDiamondTabItem> tabs = ComponentFactory.Inst.GetComponentsInChildren<UICommonRightDiamondTabItem>(window);
        Assert.Equal(2, tabs.Count);
        Assert.Equal("[2D303C]Beasts", tabs[0].label.text);
        // The beast bag's Beast Essence (a strengthen material, ShenShouEquipBase 901) shows its item tip.
        Transform essence = ComponentFactory.Inst.GetComponentsInChildren<ShenShouItemCtrl>(window).First(c => c.gameObject.activeInHierarchy && c.Item != null && c.Item.Id == 901).transform;
        Game.Click(essence.gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.CommonItemTipPanel), 100), "the item tip did not open");
        Assert.Equal("Beast Essence", UIManager.GetUIByUIInfo(UIInfo.CommonItemTipPanel).GetComponent<AttributeList>().m_lstLabel[0].text);
        UIManager.CloseUI(UIInfo.CommonItemTipPanel);
        // Its double click puts nothing on the beast (no gear, Component -1): no ask is sent and nothing is thrown.
        var thrown = new System.Collections.Generic.List<string>();
        Application.LogCallback onLog = (text, stack, type) => { if ((text + stack).Contains("Exception")) thrown.Add(text.Split('\n')[0]); };
        int equips = ServerLog.Count("CG_EquipShenShouItem_Ask");
        Application.logMessageReceived += onLog;
        try
        {
            Assert.True(UICamera.Click(essence.gameObject) && UICamera.Click(essence.gameObject));
            Program.RunFrames(10);
        }
        finally
        {
            Application.logMessageReceived -= onLog;
        }
        Assert.True(thrown.Count == 0, "the essence's double click threw: " + string.Join("; ", thrown));
        Assert.Equal(equips, ServerLog.Count("CG_EquipShenShouItem_Ask"));
        Game.Click(tabs[1].obj);
        ShenShouEquipUILogic page = null;
        Assert.True(Game.FramesUntil(() => (page = ComponentFactory.Inst.GetComponentInChildren<ShenShouEquipUILogic>(window)) != null && page.gameObject.activeSelf, 100), "the Strengthen tab did not show the strengthen page");
        AttributeList attr = page.GetAttrList();
        Assert.Equal("1", attr.m_lstLabel[0].text);
        Game.Click(attr.m_lstUIButton[1].gameObject);
        Assert.Equal("1 > 2", attr.m_lstLabel[0].text);
        Game.Click(attr.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => attr.m_lstLabel[0].text == "2", 300), "the strengthen did not raise the piece: " + attr.m_lstLabel[0].text);
        // Back on the beast tab, its unequip-all button takes the claw off into the beast bag, which lists it.
        Game.Click(tabs[0].obj);
        ShenShouUnitUILogic beast = ComponentFactory.Inst.GetComponentInChildren<ShenShouUnitUILogic>(window);
        // Sent to fight, a double click on its worn claw asks first whether to take it off; confirmed, the
        // claw goes into the beast bag (and the beast rests), whose double click puts it back on.
        ShenShouData beasts = GameManager.gameManager.PlayerDataPool.ShenShouData;
        Game.Click(beast.GetAttrList().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => beasts.IsSelect(1), 300), "the beast did not go to fight");
        GameObject claw = beast.GetAttrList().m_lstGameObj[2].transform.GetChild(0).gameObject;
        Assert.True(UICamera.Click(claw) && UICamera.Click(claw));
        Assert.True(Game.FramesUntil(() => Game.Find("MessageUIRoot/MessageBox/Content/Text") != null, 100), "the double click asked nothing");
        Assert.Equal("This beast is fighting. Take its equipment off?", Game.Find("MessageUIRoot/MessageBox/Content/Text").GetComponent<UILabel>().text);
        Transform bag = beast.GetAttrList().m_lstGameObj[4].transform;
        System.Func<bool> listed = () => Enumerable.Range(0, bag.childCount).Any(i => bag.GetChild(i).gameObject.activeSelf && ComponentFactory.Inst.GetComponent<ShenShouItemCtrl>(bag.GetChild(i).gameObject).Item.Id == 101);
        Assert.False(listed());
        Game.Click("MessageUIRoot/MessageBox/OKButton");
        Assert.True(Game.FramesUntil(listed, 300), "the confirmed take-off left the claw on the beast");
        Assert.Empty(beasts.GetShenShouUnitById(1).Equipment);
        Assert.False(beasts.IsSelect(1));
        GameObject bagClaw = Enumerable.Range(0, bag.childCount).Select(i => bag.GetChild(i).gameObject).First(go => go.activeSelf && ComponentFactory.Inst.GetComponent<ShenShouItemCtrl>(go).Item.Id == 101);
        Assert.True(UICamera.Click(bagClaw) && UICamera.Click(bagClaw));
        Assert.True(Game.FramesUntil(() => !listed(), 300), "the bag claw's double click did not put it on");
        Assert.Equal(91001, Assert.Single(beasts.GetShenShouUnitById(1).Equipment).Guid);
        Assert.Equal(101, ComponentFactory.Inst.GetComponent<ShenShouItemCtrl>(claw).Item.Id);
        Game.Click(beast.GetAttrList().m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(listed, 300), "the unequip-all left the claw on the beast");
        Assert.Empty(GameManager.gameManager.PlayerDataPool.ShenShouData.GetShenShouUnitById(1).Equipment);
        UIManager.CloseUI(EUIID.EUID_ShenShouUI);
        Job28FunctionOpenTests.CloseMenu();
    }

    // Fashion: the wardrobe (opened by the function menu's fashion entry, function 7, through
    // FittingManager.ShowFittingUI) lists the owned cloth of the
    // entering data; its row shows the cloth in the detail panel, whose wear button asks to wear it
    // (tests/data/jobs.script answers) and the cloth is worn.
    [Fact]
    public void TheWardrobesWearButtonWearsTheChosenCloth()
    {
        Game.EnterScene();
        Transform panel = OpenWardrobe().transform.Find("FitPanel/Right/UE/RightPanel/FitPanel");
        NewFittingRightItem row = null;
        Assert.True(Game.FramesUntil(() => (row = ComponentFactory.Inst.GetComponentInChildren<NewFittingRightItem>(panel.gameObject)) != null, 100), "the wardrobe lists no cloth");
        Game.Click(row.gameObject);
        AttributeList desc = panel.Find("FittingDesc").GetComponent<AttributeList>();
        Assert.Equal("Cloth", desc.m_lstLabel[0].text);
        Assert.Equal("A plain everyday cloth.", desc.m_lstLabel[5].text);
        Game.Click(desc.m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.AvatarData.EquipClothId == 1, 300), "the cloth was not worn");
        Assert.True(row.FittingNode.IsEquip);
        UIManager.CloseUI(UIInfo.FittingUI);
        Job28FunctionOpenTests.CloseMenu();
    }

    // The wardrobe's dye button shows the chosen cloth's dye panel: its part (PlayerSkinPart 1) lists its recommended
    // colours (PlayerSkinColor 1-3) and its empty saved slot; a colour's click dyes the part, and the save-colour
    // button asks to keep it (tests/data/jobs.script answers with the part), which fills the saved slot.
    [Fact]
    public void TheWardrobesDyePanelSavesAPickedColour()
    {
        Game.EnterScene();
        GameObject window = OpenWardrobe();
        Transform panel = window.transform.Find("FitPanel/Right/UE/RightPanel/FitPanel");
        NewFittingRightItem row = null;
        Assert.True(Game.FramesUntil(() => (row = ComponentFactory.Inst.GetComponentInChildren<NewFittingRightItem>(panel.gameObject)) != null, 100), "the wardrobe lists no cloth");
        // The save-colour prompt stays hidden until a save finds the part's slots full.
        Assert.False(window.GetComponent<AttributeList>().m_lstGameObj[15].activeSelf, "the save-colour prompt shows on opening");
        Game.Click(row.gameObject);
        Game.Click(panel.Find("FittingDesc").GetComponent<AttributeList>().m_lstUIButton[1].gameObject);
        Transform dye = window.transform.Find("FitPanel/Right/UE/RightPanel/DyePanel");
        Assert.True(dye.gameObject.activeInHierarchy, "the dye button did not show the dye panel");
        Transform swatches = dye.Find("Recommend/Grid");
        Assert.Equal(new[] { true, true, true, false, false, false }, Enumerable.Range(0, 6).Select(i => swatches.GetChild(i).gameObject.activeSelf));
        Assert.Equal(new Color(0f, 1f, 0f), swatches.GetChild(1).Find("Sprite").GetComponent<UISprite>().color);
        Transform saved = dye.Find("SavedGrid").GetChild(0);
        Assert.False(saved.Find("Sprite").gameObject.activeSelf);
        Game.Click(swatches.GetChild(1).gameObject);
        Game.Click(window.GetComponent<AttributeList>().m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => saved.Find("Sprite").gameObject.activeSelf, 300), "the saved slot did not take the colour");
        Assert.Equal(new Color(0f, 1f, 0f), saved.Find("Sprite").GetComponent<UISprite>().color);
        Assert.True(saved.Find("Select").gameObject.activeSelf);
        // Another colour's save finds the slot taken: the prompt names the part and its slot's save keeps the new colour.
        Game.Click(swatches.GetChild(2).gameObject);
        Game.Click(window.GetComponent<AttributeList>().m_lstUIButton[1].gameObject);
        AttributeList prompt = window.GetComponent<AttributeList>().m_lstGameObj[15].GetComponent<AttributeList>();
        Assert.True(prompt.gameObject.activeSelf, "the save-colour prompt did not show");
        Assert.Equal("The colour slots of Cloth are full: choose a saved colour to replace", prompt.transform.Find("MsgContentTxt").GetComponent<UILabel>().text);
        Transform slot = prompt.transform.Find("Colors/Grid").GetChild(0);
        Assert.Equal(new Color(0f, 1f, 0f), slot.Find("Sprite").GetComponent<UISprite>().color);
        Game.Click(slot.gameObject);
        Game.Click(prompt.m_lstUIButton[2].gameObject);
        Assert.True(Game.FramesUntil(() => saved.Find("Sprite").GetComponent<UISprite>().color == new Color(0f, 0f, 1f), 300), "the saved slot did not take the second colour");
        UIManager.CloseUI(UIInfo.FittingUI);
        Job28FunctionOpenTests.CloseMenu();
    }

    // The wardrobe opens with its level-up and decompose panels shut: the level-up button shows the level-up panel and its
    // close button shuts it; the decompose button, with no outfit to decompose, tells so and leaves its panel shut.
    [Fact]
    public void TheWardrobeOpensWithItsLevelUpAndDecomposePanelsShut()
    {
        Game.EnterScene();
        AttributeList window = OpenWardrobe().GetComponent<AttributeList>();
        GameObject levelUp = window.transform.Find("FitPanel/Center/LevelPanel").gameObject;
        GameObject decompose = window.transform.Find("FitPanel/Center/Decompose").gameObject;
        Assert.False(levelUp.activeSelf, "the level-up panel shows on opening");
        Assert.False(decompose.activeSelf, "the decompose panel shows on opening");
        Game.Click(window.m_lstUIButton[13].gameObject);
        Assert.True(levelUp.activeSelf, "the level-up button did not show the level-up panel");
        Game.Click(window.m_lstUIButton[15].gameObject);
        Assert.False(levelUp.activeSelf, "the close button left the level-up panel shown");
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        Game.Click(window.m_lstUIButton[8].gameObject);
        Assert.Equal("No outfit to decompose", tips.DequeueTips().Message);
        Assert.False(decompose.activeSelf, "the decompose panel shows with no outfit to decompose");
        UIManager.CloseUI(UIInfo.FittingUI);
        Job28FunctionOpenTests.CloseMenu();
    }

    // The dye view hides the outfit panel (its list and the detail panel with its return button); the type column's
    // Cloth tab (the wardrobe's function, 7; the other types' tabs hide) shows the cloth list again in its place.
    [Fact]
    public void TheWardrobesClothTabBringsTheDyeViewBackToTheOutfitList()
    {
        Game.EnterScene();
        GameObject window = OpenWardrobe();
        Transform panel = window.transform.Find("FitPanel/Right/UE/RightPanel/FitPanel");
        Transform dye = window.transform.Find("FitPanel/Right/UE/RightPanel/DyePanel");
        NewFittingRightItem row = null;
        Assert.True(Game.FramesUntil(() => (row = ComponentFactory.Inst.GetComponentInChildren<NewFittingRightItem>(panel.gameObject)) != null, 100), "the wardrobe lists no cloth");
        Transform tabs = window.transform.Find("FitPanel/Left/LeftUE/TypeSelect/TopBtns");
        Assert.Equal(new[] { "1" }, Enumerable.Range(0, tabs.childCount).Select(i => tabs.GetChild(i)).Where(t => t.gameObject.activeSelf).Select(t => t.name));
        Game.Click(row.gameObject);
        Game.Click(panel.Find("FittingDesc").GetComponent<AttributeList>().m_lstUIButton[1].gameObject);
        Assert.True(dye.gameObject.activeInHierarchy && !panel.gameObject.activeInHierarchy, "the dye button did not show the dye view");
        Game.Click(tabs.Find("1").gameObject);
        Assert.True(panel.gameObject.activeInHierarchy && !dye.gameObject.activeInHierarchy, "the Cloth tab did not bring the outfit list back");
        Assert.True(row.gameObject.activeInHierarchy, "the cloth list does not show the cloth");
        UIManager.CloseUI(UIInfo.FittingUI);
        Job28FunctionOpenTests.CloseMenu();
    }

    // The wardrobe opens with its ride button shown and its get-off button hidden; riding swaps them, getting off swaps them back. Its level-up button titles its level-up panel, which shows the level's exp and attributes; its
    // decompose button, with no outfit to decompose in the bag, tells so, as do its decompose panel's decompose
    // button with none chosen and its knead-face button without the card; its photo button goes into photo mode,
    // whose return comes back.
    [Fact]
    public void TheWardrobesLevelUpAndDecomposeButtonsTellWhatTheyShow()
    {
        Game.EnterScene();
        AttributeList window = OpenWardrobe().GetComponent<AttributeList>();
        // Not riding, the bottom bar shows its ride button and hides its get-off button.
        Assert.True(window.m_lstUIButton[5].gameObject.activeInHierarchy, "the ride button is hidden");
        Assert.False(window.m_lstUIButton[6].gameObject.activeInHierarchy, "the get-off button shows while not riding");
        // The ride button seats the wardrobe's model on the chosen mount: the get-off button shows in its place; getting off brings the ride button back.
        Game.Click(window.m_lstUIButton[5].gameObject);
        Assert.True(window.m_lstUIButton[6].gameObject.activeInHierarchy, "the ride button did not ride");
        Assert.False(window.m_lstUIButton[5].gameObject.activeInHierarchy, "the ride button shows while riding");
        Game.Click(window.m_lstUIButton[6].gameObject);
        Assert.True(window.m_lstUIButton[5].gameObject.activeInHierarchy, "getting off did not bring the ride button back");
        Assert.False(window.m_lstUIButton[6].gameObject.activeInHierarchy, "the get-off button shows after getting off");
        Game.Click(window.m_lstUIButton[13].gameObject);
        Assert.Equal("Avatar Level Up", ComponentFactory.Inst.GetComponent<UICommonTitle>(window.m_lstGameObj[12]).nameLabel.text);
        // The level-up panel shows level 0's exp out of its table row, its first attribute and what level 1 adds to it.
        Assert.Equal("0/[B8D7FF]100", window.transform.Find("FitPanel/Center/LevelPanel/Bg/AvatarLevel/Exp/ExpLabel").GetComponent<UILabel>().text);
        Assert.Equal("HP", window.m_lstGameObj[1].transform.Find("AttrId").GetComponent<UILabel>().text);
        Assert.Equal("+50", window.m_lstGameObj[5].transform.Find("NextValue").GetComponent<UILabel>().text);
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        Game.Click(window.m_lstUIButton[8].gameObject);
        Assert.Equal("No outfit to decompose", tips.DequeueTips().Message);
        // The decompose panel's decompose button with no outfit chosen tells so.
        Game.Click(window.m_lstUIButton[11].gameObject);
        Assert.Equal("Choose the outfits to decompose", tips.DequeueTips().Message);
        // The return button is the photo panel's, hidden with it; the photo button slides the window's right panel out
        // for the photo panel and narrows the zoom range; its return brings the panel back and widens the range again.
        GameObject back = window.m_lstUIButton[2].gameObject;
        Assert.False(back.activeInHierarchy, "the photo mode's return button shows outside photo mode");
        Transform right = window.transform.Find("FitPanel/Right/UE");
        Vector3 rightAt = right.localPosition;
        Game.Click(window.m_lstUIButton[4].gameObject);
        Assert.True(back.activeInHierarchy, "the photo button did not show the photo panel's return button");
        Assert.Equal(5f, CameraLogic.Instance.MAX_3DFit_DISTANCE);
        Assert.True(Game.FramesUntil(() => right.localPosition.x == 360f, 100), "the photo button did not slide the right panel out");
        Game.Click(back);
        Assert.Equal(19f, CameraLogic.Instance.MAX_3DFit_DISTANCE);
        Assert.True(Game.FramesUntil(() => right.localPosition == rightAt, 100), "the return did not bring the right panel back");
        // The knead-face button without the card tells so and opens the knead-face window all the same.
        Game.Click(window.m_lstUIButton[14].gameObject);
        Assert.Equal("You have no Knead Face Card", tips.DequeueTips().Message);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(468), 100), "the knead-face window did not open");
        UIManager.CloseUI(468);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.FittingUI), 100), "the wardrobe did not come back");
        UIManager.CloseUI(UIInfo.FittingUI);
        Job28FunctionOpenTests.CloseMenu();
    }

    // A chat line `outfit` brings a Wing Look (an appearance item, 10 avatar exp): the wardrobe's decompose button opens
    // the decompose panel listing it, chosen, with its exp; the panel's decompose button asks to decompose it
    // (CG_AvatarDecompose_Ask; tests/data/jobs.script answers with the look taken out).
    [Fact]
    public void TheWardrobesDecomposePanelDecomposesAnOutfit()
    {
        Game.EnterScene();
        Games.Item.CItemContainer bag = GameManager.gameManager.PlayerDataPool.BackPack;
        Game.ChatLine("outfit", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => bag.GetItemCountByDataId(108000001) == 1, 300), "the chat line brought no outfit");
        AttributeList window = OpenWardrobe().GetComponent<AttributeList>();
        Transform decompose = window.transform.Find("FitPanel/Center/Decompose");
        Game.Click(window.m_lstUIButton[8].gameObject);
        Assert.True(decompose.gameObject.activeSelf, "the decompose button did not show the decompose panel");
        UIItemCtrl slot = ComponentFactory.Inst.GetComponent<UIItemCtrl>(decompose.Find("Bg/DecomposeBg/Scroll View/ItemList/0").gameObject);
        Assert.Equal(108000001, slot.Item?.ItemId);
        Assert.Equal("+10", decompose.Find("Bg/Exp").GetComponent<UILabel>().text);
        int asks = ServerLog.Count("CG_AvatarDecompose_Ask");
        Game.Click(window.m_lstUIButton[11].gameObject);
        Assert.True(Game.FramesUntil(() => ServerLog.Count("CG_AvatarDecompose_Ask") == asks + 1, 300), "the decompose button sent nothing");
        Assert.True(Game.FramesUntil(() => bag.GetItemCountByDataId(108000001) == 0, 300), "the outfit is still in the bag");
        UIManager.CloseUI(UIInfo.FittingUI);
        Job28FunctionOpenTests.CloseMenu();
    }

    // The decompose tip (1200; only the level-up tip's decompose button opens it, and nothing opens that) lists the outfits
    // that can be broken down, chosen. A choice undone there is chosen again when another window asks for the decompose panel
    // (FittingManager.ShowGoToFittindDecomposeUI, which also opens the wardrobe); the tip's decompose button breaks it down.
    [Fact]
    public void TheDecomposeTipListsItsOutfitsAgainWhenTheDecomposePanelIsAskedFor()
    {
        Game.EnterScene();
        Games.Item.CItemContainer bag = GameManager.gameManager.PlayerDataPool.BackPack;
        Game.ChatLine("outfit", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => bag.GetItemCountByDataId(108000001) == 1, 300), "the chat line brought no outfit");
        UIManager.ShowUI(UIInfo.AvatarDecomposeTip);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.AvatarDecomposeTip), 100), "the decompose tip did not open");
        AttributeList tip = UIManager.GetUIByUIInfo(UIInfo.AvatarDecomposeTip).GetComponent<AttributeList>();
        Game.Click(tip.m_lstGameObj[1].transform.GetChild(0).gameObject);
        Assert.Equal("+0", tip.m_lstLabel[1].text);
        Singleton<FittingManager>.Instance.ShowGoToFittindDecomposeUI();
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.FittingUI), 100), "the wardrobe did not open");
        Assert.Equal("+10", tip.m_lstLabel[1].text);
        Game.Click(tip.m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => bag.GetItemCountByDataId(108000001) == 0, 300), "the outfit is still in the bag");
        UIManager.CloseUI(UIInfo.FittingUI);
    }

    // The function menu's pet entry opens the pet window; its side tab (0 train, 2 mount) shows that page.
    private static GameObject OpenPetWindowOnTab(int tab)
    {
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_Pet).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_Pet), 100), "the pet window did not open");
        GameObject window = UIManager.GetUIByUIInfo(EUIID.EUID_Pet);
        Game.Click(PetTabs(window).m_lstGameObj[1].transform.GetChild(tab).gameObject);
        return window;
    }

    private static AttributeList PetTabs(GameObject window)
    {
        return ComponentFactory.Inst.GetComponent<UICommonRightDiamondTabs>(window.GetComponent<AttributeList>().m_lstGameObj[3]).GetAttrList();
    }

    // The wardrobe as the function menu's wardrobe entry opens it.
    private static GameObject OpenWardrobe()
    {
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_Fitting).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.FittingUI), 100), "the wardrobe did not open");
        return UIManager.GetUIByUIInfo(UIInfo.FittingUI);
    }
}

// Job 24, wings: the wing window (48, opened by the function menu's wing entry) shows the wing of
// the entering data; its practise button spends the item and the answer raises the wing's level, which a tip tells;
// its Fantasy tab (UIInfo 13001, the title's row) shows the looks' page.
public class Job24WingTests
{
    [Fact]
    public void TheWingWindowShowsTheWingAndPractiseRaisesItsLevel()
    {
        Game.EnterScene();
        WingData wing = GameManager.gameManager.PlayerDataPool.WingData;
        Assert.Equal(1, wing.WinBaseData.ID);
        // Opened by the function menu's wing entry, closed by its title's close button and opened again: its practise button acts once.
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_Wing).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(WingUI), 100), "the wing window did not open");
        Game.Click(UIManager.GetUIByUIInfo(WingUI).GetComponent<AttributeList>().m_lstGameObj[30].GetComponent<AttributeList>().m_lstGameObj[2]);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(WingUI), 100), "the wing window did not close");
        UIManager.ShowUI(WingUI);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(WingUI), 100), "the wing window did not open again");
        AttributeList window = UIManager.GetUIByUIInfo(WingUI).GetComponent<AttributeList>();
        Assert.Equal("Wing2", window.m_lstGameObj[23].GetComponent<UILabel>().text);
        // Its attribute grid's six rows: the wing's HP, attack and defense with the next level's gain, its fly speeds and power.
        Transform grid = window.m_lstGameObj[2].transform;
        Assert.Equal(6, grid.childCount);
        Assert.Equal(new[] { "HP", "100", "+20" }, new[] { "Name", "Value", "Inc" }.Select(n => grid.GetChild(0).Find(n).GetComponent<UILabel>().text));
        Assert.Equal("Defense", grid.GetChild(2).Find("Name").GetComponent<UILabel>().text);
        Assert.Equal("Wing power", grid.GetChild(5).Find("Name").GetComponent<UILabel>().text);
        Games.Item.CItemContainer bag = GameManager.gameManager.PlayerDataPool.BackPack;
        Assert.True(Game.FramesUntil(() => bag.GetItemCountByDataId(wing.WinBaseData.PayItemID) >= 1, 600), "the practise item is not in the bag");
        int asks = ServerLog.Count("CG_WingPractise_Ask");
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        Game.Click(window.m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => (int)wing.WingSmallLevel == 2, 300), "the practise did not raise the wing");
        Assert.Equal("Wing level up", tips.DequeueTips().Message);
        Assert.Equal(2, wing.WinBaseData.ID);
        Assert.Equal(asks + 1, ServerLog.Count("CG_WingPractise_Ask"));
        // Below full stars its break button only tells what a break needs.
        Game.Click(window.m_lstGameObj[33]);
        Assert.Equal("Raise the wing to full stars to break through", tips.DequeueTips().Message);
        // Its Fantasy tab shows the looks' page on the first look, Wing1 (wing level 0), with its attributes.
        System.Collections.Generic.List<UICommonRightDiamondTabItem> tabs = ComponentFactory.Inst.GetComponentsInChildren<UICommonRightDiamondTabItem>(window.gameObject);
        Assert.Equal(2, tabs.Count);
        Game.Click(tabs[1].obj);
        WingFantasyPanel looks = null;
        Assert.True(Game.FramesUntil(() => (looks = ComponentFactory.Inst.GetComponentInChildren<WingFantasyPanel>(window.gameObject)) != null && looks.gameObject.activeInHierarchy, 100), "the Fantasy tab did not show the looks' page");
        // The level-up tab's attribute grid and practise item, parts of that tab's panel, hide with it.
        Assert.False(grid.gameObject.activeInHierarchy || window.m_lstGameObj[1].activeInHierarchy, "the Fantasy tab still shows the level-up tab's parts");
        Transform hp = looks.GetAttrList().m_lstGameObj[22].transform.GetChild(0);
        Assert.Equal(new[] { "HP", "80" }, new[] { "Name", "Value" }.Select(n => hp.Find(n).GetComponent<UILabel>().text));
        // Its description button tells the chosen look's description.
        Game.Click(looks.GetAttrList().m_lstUIButton[2].gameObject);
        Assert.Equal("The first wings: plain feathers that carry you over the fields.", looks.GetAttrList().m_lstLabel[1].text);
        UIManager.CloseUI(WingUI);
        Job28FunctionOpenTests.CloseMenu();
    }

    // The Fantasy tab's show button wears the chosen owned look (CG_WingChange_Ask type 0), which a tip tells and which
    // disables the button for it; the test ends wearing Wing1, the base data's look.
    [Fact]
    public void TheFantasyTabsShowButtonWearsTheChosenLook()
    {
        Game.EnterScene();
        WingData wing = GameManager.gameManager.PlayerDataPool.WingData;
        WingFantasyPanel looks = OpenFantasyTab();
        System.Collections.Generic.List<WingTableItem> rows = ComponentFactory.Inst.GetComponentsInChildren<WingTableItem>(looks.gameObject);
        // On opening it marks the worn look (Wing1, the base data's) as the current one.
        Assert.Equal(WingTableItem.eState.CURRENT_SHOW, rows.Find(r => r.m_wtm.ID == 1).State);
        UIButton show = looks.GetAttrList().m_lstGameObj[16].GetComponent<UIButton>();
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        foreach (int id in new[] { 2, 1 })
        {
            Game.Click(rows.Find(r => r.m_wtm.ID == id).m_itemCtrl.gameObject);
            while (tips.DequeueTips() != null) { }
            Game.Click(show.gameObject);
            Assert.True(Game.FramesUntil(() => wing.WingId == id, 300), "the show button did not wear Wing" + id);
            Assert.Equal("Changed to Wing" + id, tips.DequeueTips().Message);
            Assert.Equal(WingTableItem.eState.CURRENT_SHOW, rows.Find(r => r.m_wtm.ID == id).State);
            Assert.False(show.isEnabled);
        }
        UIManager.CloseUI(WingUI);
        Job28FunctionOpenTests.CloseMenu();
    }

    // The Fantasy tab's category button lists the three categories, Normal, Special and All (SelectWingType 0, 1, 2);
    // Normal keeps the two role wings (Tab_WingTransmog UnlockType 0).
    [Fact]
    public void TheFantasyTabsCategoryButtonListsNormalSpecialAndAll()
    {
        Game.EnterScene();
        WingFantasyPanel looks = OpenFantasyTab();
        // (Its category list stands open here, so the list's own close button shuts it first.)
        Game.Click(looks.GetAttrList().m_lstUIButton[1].gameObject);
        Game.Click(looks.GetAttrList().m_lstUIButton[0].gameObject);
        Transform categories = looks.GetAttrList().m_lstGameObj[19].transform;
        Assert.Equal(new[] { "Normal mounts", "Special mounts", "All" }, Enumerable.Range(0, categories.childCount).Select(i => categories.GetChild(i).Find("Label").GetComponent<UILabel>().text));
        Game.Click(categories.GetChild(0).gameObject);
        Assert.Equal(2, ComponentFactory.Inst.GetComponentsInChildren<WingTableItem>(looks.gameObject).Count(r => r.gameObject.activeSelf));
        UIManager.CloseUI(WingUI);
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>Opens the wing window by the function menu's wing entry and shows its Fantasy tab (the looks' page).</summary>
    private static WingFantasyPanel OpenFantasyTab()
    {
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_Wing).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(WingUI), 100), "the wing window did not open");
        GameObject window = UIManager.GetUIByUIInfo(WingUI);
        Game.Click(ComponentFactory.Inst.GetComponentsInChildren<UICommonRightDiamondTabItem>(window)[1].obj);
        WingFantasyPanel looks = null;
        Assert.True(Game.FramesUntil(() => (looks = ComponentFactory.Inst.GetComponentInChildren<WingFantasyPanel>(window)) != null && looks.gameObject.activeInHierarchy, 100), "the Fantasy tab did not show the looks' page");
        return looks;
    }

    private const int WingUI = 48;
}
