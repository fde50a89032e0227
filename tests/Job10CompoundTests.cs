using System.Linq;
using Games.Item;
using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 10, gem compound: the function menu's StreetMerchant entry (FunctionMenuItem.HeChengBtnOnClick)
/// opens the compound window (211, DiamondCompoundPanel) on its gem page (NormalCompoundPanel, page 2),
/// which lists the Ruby type (ItemCompoundType) with its Ruby II made of three Rubies. Its compound
/// button sends CG_NewCompound_Ask; the answer (tests/data/jobs.script) takes the bag's three Rubies
/// out and puts a Ruby II in, and the page shows the Rubies left; a second click gives the
/// not-enough tip and sends nothing. The Ruby's second level, Ruby III, compounded too, stays selected.
/// </summary>
public class Job10CompoundTests
{
    private const int Ruby = 109000001;
    private const int RubyII = 109000002;
    private const int RubyIII = 109000003;

    [Fact]
    public void TheStreetMerchantEntryOpensTheGemPageWhoseCompoundButtonMakesARubyIIOfThreeRubies()
    {
        Game.EnterScene();
        CItemContainer bag = GameManager.gameManager.PlayerDataPool.BackPack;
        Assert.True(Game.FramesUntil(() => bag.GetItemCountByDataId(Ruby) == 3, 600), "no Rubies in the bag");

        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_StreetMerchant).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.DiamondCompoundPanel), 100), "the compound window did not open");
        GameObject window = UIManager.GetUIByUIInfo(UIInfo.DiamondCompoundPanel);
        NormalCompoundPanel page = null;
        Assert.True(Game.FramesUntil(() => (page = ComponentFactory.Inst.GetComponentsInChildren<NormalCompoundPanel>(window).Find(p => p.gameObject.activeSelf)) != null, 100), "the gem page did not show");
        AttributeList attr = page.GetAttrList();
        DiamondTypeItem type = Assert.Single(ComponentFactory.Inst.GetComponentsInChildren<DiamondTypeItem>(attr.m_lstGameObj[8]));
        Assert.Equal("Ruby", type.m_itemCompoundType.Name);
        Assert.Equal("[34BA45]Ruby II", attr.m_lstGameObj[17].GetComponent<UILabel>().text);
        UILabel have = ComponentFactory.Inst.GetComponent<UIItemCtrl>(attr.m_lstGameObj[12]).m_ItemCount;
        Assert.Equal("[FFFFFF]3[-][FFFFFF]/3", have.text);

        int asks = ServerLog.Count("CG_NewCompound_Ask");
        Game.Click(attr.m_lstGameObj[5]);
        Assert.True(Game.FramesUntil(() => bag.GetItemCountByDataId(RubyII) == 1, 200), "the compound's answer brought no Ruby II");
        Assert.Equal(asks + 1, ServerLog.Count("CG_NewCompound_Ask"));
        Assert.Equal(0, bag.GetItemCountByDataId(Ruby));
        Assert.Equal("[FFFFFF]0[-][FFFFFF]/3", have.text);

        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        Game.Click(attr.m_lstGameObj[5]);
        Assert.Equal("Not enough gems to compound", tips.DequeueTips().Message);
        Assert.Equal(asks + 1, ServerLog.Count("CG_NewCompound_Ask"));

        // The Ruby's second level, Ruby III, made of the three Ruby IIs that the chat line "rubyii" brings: once its
        // compound is answered the Ruby type stays chosen and its level list still shows the Ruby III selected.
        Game.ChatLine("rubyii");
        Assert.True(Game.FramesUntil(() => bag.GetItemCountByDataId(RubyII) == 4, 300), "the chat line brought no Ruby IIs");
        DiamondLevelItem rubyIII = ComponentFactory.Inst.GetComponentsInChildren<DiamondLevelItem>(attr.m_lstGameObj[9]).Find(l => l.gameObject.activeSelf && l.DiamondId == RubyIII);
        Game.Click(rubyIII.gameObject);
        Game.Click(attr.m_lstGameObj[5]);
        Assert.True(Game.FramesUntil(() => bag.GetItemCountByDataId(RubyIII) == 1, 200), "the compound's answer brought no Ruby III");
        Assert.True(type.Selected, "the Ruby type is no longer selected after the compound");
        Assert.True(rubyIII.Selected, "the level list no longer shows the compounded Ruby III selected");
        Assert.Equal("[34BA45]Ruby III", attr.m_lstGameObj[17].GetComponent<UILabel>().text);

        // The title's close button (AttributeList object 0's close) closes the window.
        Game.Click(window.GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<AttributeList>().m_lstGameObj[2]);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.DiamondCompoundPanel), 100), "the compound window's close button left it open");
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// The compound window's equipment tab (3) shows the equipment compound page (EquipCompoundPanel),
    /// which at level 20 tells that it opens at level 100, and its shen zhuang tab (9) the shen zhuang
    /// page (RoleShenZhuangHeChengPanel) with its class filter named.
    /// </summary>
    [Fact]
    public void TheCompoundWindowsEquipmentAndShenZhuangTabsShowTheirPages()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_StreetMerchant).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.DiamondCompoundPanel), 100), "the compound window did not open");
        Transform window = UIManager.GetUIByUIInfo(UIInfo.DiamondCompoundPanel).transform;
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }

        Game.Click(window.Find("Tabs").GetChild(3).gameObject);
        GameObject equipPage = window.Find("Pages").GetChild(3).gameObject;
        Assert.True(equipPage.activeSelf);
        Assert.NotNull(ComponentFactory.Inst.GetComponent<EquipCompoundPanel>(equipPage));
        Assert.Equal("Equipment compound opens at level 100", tips.DequeueTips().Message);

        Game.Click(window.Find("Tabs").GetChild(9).gameObject);
        GameObject shenZhuangPage = window.Find("Pages").GetChild(9).gameObject;
        Assert.True(shenZhuangPage.activeSelf && !equipPage.activeSelf);
        RoleShenZhuangHeChengPanel page = ComponentFactory.Inst.GetComponent<RoleShenZhuangHeChengPanel>(shenZhuangPage);
        Assert.Equal("My class only", page.GetAttrList().m_lstGameObj[43].GetComponent<UILabel>().text);

        UIManager.CloseUI(UIInfo.DiamondCompoundPanel);
        Job28FunctionOpenTests.CloseMenu();
    }

    private const int ShenRobe = 1002015;
    private const int DivineRobe = 101000212;

    /// <summary>
    /// The shen zhuang page (tab 9) lists its rows: the class's Shen Robes (EquipCompoundTypeShenZhuang) and the
    /// Divine Step-up (ItemCompoundType page 20), whose Divine Robe (ItemStepUpBase 9101) is made of three Shen
    /// Robes (the chat line "shenzhuang" brings them; the Shen Robes row's own compound, at 70%, asks first in words): the one-key button puts them in, the compound button sends
    /// CG_ShenZhuangCompound_Ask, and the answer takes them out and brings the Divine Robe.
    /// </summary>
    [Fact]
    public void TheShenZhuangPageStepsThreeShenRobesUpIntoADivineRobe()
    {
        Game.EnterScene();
        CItemContainer bag = GameManager.gameManager.PlayerDataPool.BackPack;
        Game.ChatLine("shenzhuang");
        Assert.True(Game.FramesUntil(() => bag.GetItemCountByDataId(ShenRobe) == 3, 300), "the chat line brought no Shen Robes");

        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_StreetMerchant).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.DiamondCompoundPanel), 100), "the compound window did not open");
        Transform window = UIManager.GetUIByUIInfo(UIInfo.DiamondCompoundPanel).transform;
        Game.Click(window.Find("Tabs").GetChild(9).gameObject);
        AttributeList page = ComponentFactory.Inst.GetComponent<RoleShenZhuangHeChengPanel>(window.Find("Pages").GetChild(9).gameObject).GetAttrList();
        Transform rows = page.m_lstGameObj[23].transform;
        string[] names = Enumerable.Range(0, rows.childCount).Select(i => rows.GetChild(i)).Where(r => r.gameObject.activeSelf)
            .Select(r => r.GetComponent<AttributeList>().m_lstLabel[0].text).ToArray();
        Assert.Equal(new[] { "Shen Robes", "Divine Step-up" }, names);
        Assert.Equal("Tier 1 equipment", page.m_lstGameObj[24].transform.GetChild(0).GetComponent<AttributeList>().m_lstLabel[1].text);

        // The Shen Robes row's own compound (three Shen Robes, 70%) asks first, in words; cancelled.
        Game.Click(page.m_lstGameObj[16].transform.GetChild(0).gameObject);
        Game.Click(page.m_lstGameObj[27]);
        Game.Click(page.m_lstGameObj[25]);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.MessageBoxBasic), 100), "the compound asked nothing");
        Assert.Equal("The success rate is 70%. Compound anyway?", Game.Find("MessageUIRoot/MessageBox/Content/Text").GetComponent<UILabel>().text);
        Game.Click("MessageUIRoot/MessageBox/CancelButton");
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.MessageBoxBasic), 100), "the box did not close");

        Game.Click(rows.GetChild(1).gameObject);
        GameObject stepUp = page.m_lstGameObj[24].transform.GetChild(0).gameObject;
        Assert.Equal("Divine Robe", stepUp.GetComponent<AttributeList>().m_lstLabel[0].text);
        Game.Click(stepUp);
        GameObject target = page.m_lstGameObj[16].transform.GetChild(0).gameObject;
        Game.Click(target);
        Assert.Equal("[e9852e]Divine Robe", page.m_lstGameObj[29].GetComponent<UILabel>().text);

        int asks = ServerLog.Count("CG_ShenZhuangCompound_Ask");
        Game.Click(page.m_lstGameObj[27]);
        Assert.Equal("Success rate: 100%", page.m_lstGameObj[0].GetComponent<UILabel>().text);
        Game.Click(page.m_lstGameObj[25]);
        Assert.True(Game.FramesUntil(() => bag.GetItemCountByDataId(DivineRobe) == 1, 200), "the compound's answer brought no Divine Robe");
        Assert.Equal(asks + 1, ServerLog.Count("CG_ShenZhuangCompound_Ask"));
        Assert.Equal(0, bag.GetItemCountByDataId(ShenRobe));

        UIManager.CloseUI(UIInfo.DiamondCompoundPanel);
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// The shen zhuang page's one-key button on the Divine Robe (three slots) puts three Shen Robes in; pressed again with
    /// every slot filled it tells so in words (1697), not as its id.
    /// </summary>
    [Fact]
    public void TheOneKeyButtonWithEverySlotFilledTellsSoInWords()
    {
        Game.EnterScene();
        CItemContainer bag = GameManager.gameManager.PlayerDataPool.BackPack;
        Game.ChatLine("shenzhuang");
        Assert.True(Game.FramesUntil(() => bag.GetItemCountByDataId(ShenRobe) >= 3, 300), "the chat line brought no Shen Robes");

        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_StreetMerchant).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.DiamondCompoundPanel), 100), "the compound window did not open");
        Transform window = UIManager.GetUIByUIInfo(UIInfo.DiamondCompoundPanel).transform;
        Game.Click(window.Find("Tabs").GetChild(9).gameObject);
        AttributeList page = ComponentFactory.Inst.GetComponent<RoleShenZhuangHeChengPanel>(window.Find("Pages").GetChild(9).gameObject).GetAttrList();
        Game.Click(page.m_lstGameObj[23].transform.GetChild(1).gameObject);
        Game.Click(page.m_lstGameObj[24].transform.GetChild(0).gameObject);
        Game.Click(page.m_lstGameObj[16].transform.GetChild(0).gameObject);
        Assert.Equal("[e9852e]Divine Robe", page.m_lstGameObj[29].GetComponent<UILabel>().text);

        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        Game.Click(page.m_lstGameObj[27]);
        Assert.Equal("Success rate: 100%", page.m_lstGameObj[0].GetComponent<UILabel>().text);
        while (tips.DequeueTips() != null) { }
        Game.Click(page.m_lstGameObj[27]);
        Assert.Equal("Every slot is filled already", tips.DequeueTips().Message);

        UIManager.CloseUI(UIInfo.DiamondCompoundPanel);
        Job28FunctionOpenTests.CloseMenu();
    }

    private const int OrangeRing = 111003064;
    private const int OrangeRobe = 111002064;

    /// <summary>
    /// The equipment page (tab 3) opens at level 100 (the chat line "level100" brings the player there): it lists the
    /// class's Orange Robes (EquipCompoundType) on its tier 6, whose robe (EquipAttr tier 6, as the chat line "orange"'s
    /// two Orange Rings) the one-key button fills with the rings; the compound button sends CG_NewCompound_Ask for the
    /// equipment, and the answer takes the rings out and brings the Orange Robe. Its tier 7 row, locked till level 150, tells so
    /// in words when clicked. "level20" takes the player back.
    /// </summary>
    [Fact]
    public void TheEquipmentPageAtLevel100CompoundsTwoOrangeRingsIntoAnOrangeRobe()
    {
        Game.EnterScene();
        CItemContainer bag = GameManager.gameManager.PlayerDataPool.BackPack;
        Game.ChatLine("level100");
        Game.ChatLine("orange");
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level == 100 && bag.GetItemCountByDataId(OrangeRing) == 2, 300), "the chat lines brought no level 100 and rings");

        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_StreetMerchant).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.DiamondCompoundPanel), 100), "the compound window did not open");
        Transform window = UIManager.GetUIByUIInfo(UIInfo.DiamondCompoundPanel).transform;
        Game.Click(window.Find("Tabs").GetChild(3).gameObject);
        AttributeList page = ComponentFactory.Inst.GetComponent<EquipCompoundPanel>(window.Find("Pages").GetChild(3).gameObject).GetAttrList();
        Transform rows = page.m_lstGameObj[23].transform;
        Assert.Equal(new[] { "Orange Robes" }, Enumerable.Range(0, rows.childCount).Select(i => rows.GetChild(i)).Where(r => r.gameObject.activeSelf)
            .Select(r => r.GetComponent<AttributeList>().m_lstGameObj[2].GetComponent<UILabel>().text).ToArray());
        // The tier 7 row, above the player's level, tells in words when it unlocks (1562) and is not chosen.
        MessageTipManager tips = GameManager.gameManager.MessagtTipManager;
        while (tips.DequeueTips() != null) { }
        EquipSubTableItem tier7 = ComponentFactory.Inst.GetComponent<EquipSubTableItem>(page.m_lstGameObj[24].transform.GetChild(3).gameObject);
        Assert.Equal("Unlocks at level 150", tier7.m_unlockLevelLabel.text);
        Game.Click(tier7.gameObject);
        Assert.Equal("This tier unlocks at level 150", tips.DequeueTips().Message);
        Assert.False(tier7.Selected);
        GameObject robe = page.m_lstGameObj[16].transform.GetChild(0).gameObject;
        Assert.True(robe.activeSelf, "the page shows no equipment to make");
        Game.Click(robe);
        Assert.Equal("[e9852e]Orange Robe", page.m_lstGameObj[29].GetComponent<UILabel>().text);
        AttributeList preview = page.m_lstGameObj[28].GetComponent<AttributeList>();
        Assert.Equal("6-tier necklace", preview.m_lstLabel[6].text);
        Assert.Equal("Unknown", preview.m_lstLabel[2].text);

        int asks = ServerLog.Count("CG_NewCompound_Ask");
        Game.Click(page.m_lstGameObj[27]);
        Game.Click(page.m_lstGameObj[25]);
        Assert.True(Game.FramesUntil(() => bag.GetItemCountByDataId(OrangeRobe) == 1, 200), "the compound's answer brought no Orange Robe");
        Assert.Equal(asks + 1, ServerLog.Count("CG_NewCompound_Ask"));
        Assert.Equal(0, bag.GetItemCountByDataId(OrangeRing));

        UIManager.CloseUI(UIInfo.DiamondCompoundPanel);
        Job28FunctionOpenTests.CloseMenu();
        Game.ChatLine("level20");
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level == 20, 300), "the player did not go back to level 20");
    }

    /// <summary>
    /// At level 125 (the chat line "level125") the equipment page lists the Ancient Blades (ItemCompoundType 3001, an
    /// ancient weapon type): its rows are the Ancient Blade, visible from level 125, and below it the next one, the Ancient Blade
    /// II, locked, telling the level it unlocks at (its LevelVisible 150). "level20" takes the player back.
    /// </summary>
    [Fact]
    public void TheEquipmentPagesAncientBladesListTheNextBladeLockedWithItsUnlockLevel()
    {
        Game.EnterScene();
        Game.ChatLine("level125");
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level == 125, 300), "the chat line brought no level 125");

        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_StreetMerchant).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.DiamondCompoundPanel), 100), "the compound window did not open");
        Transform window = UIManager.GetUIByUIInfo(UIInfo.DiamondCompoundPanel).transform;
        Game.Click(window.Find("Tabs").GetChild(3).gameObject);
        AttributeList page = ComponentFactory.Inst.GetComponent<EquipCompoundPanel>(window.Find("Pages").GetChild(3).gameObject).GetAttrList();
        Transform rows = page.m_lstGameObj[23].transform;
        Game.Click(Enumerable.Range(0, rows.childCount).Select(i => rows.GetChild(i).gameObject)
            .Single(r => r.activeSelf && r.GetComponent<AttributeList>().m_lstGameObj[2].GetComponent<UILabel>().text == "Ancient Blades"));
        Transform tiers = page.m_lstGameObj[24].transform;
        EquipSubTableItem[] blades = Enumerable.Range(0, tiers.childCount).Select(i => tiers.GetChild(i)).Where(t => t.gameObject.activeSelf)
            .Select(t => ComponentFactory.Inst.GetComponent<EquipSubTableItem>(t.gameObject)).ToArray();
        Assert.Equal(new[] { "Ancient Blade", "Ancient Blade II" }, blades.Select(b => b.m_unSelectedNameLabel.text).ToArray());
        Assert.True(blades[1].m_lockIcon.activeSelf, "the Ancient Blade II is not shown locked");
        Assert.Equal("Unlocks at level 150", blades[1].m_unlockLevelLabel.text);

        UIManager.CloseUI(UIInfo.DiamondCompoundPanel);
        Job28FunctionOpenTests.CloseMenu();
        Game.ChatLine("level20");
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level == 20, 300), "the player did not go back to level 20");
    }

    /// <summary>
    /// Job 10, an item's compound jump: the Divine Robe Drawing's tip button (ItemButtonID 42) opens the compound
    /// window on the shen zhuang page, whose item jump asks the sheet (Event_SelectSecondCompoundType) for the
    /// Divine Robe row's second-level tab, its ItemCompoundType's SecondPage 1.
    /// </summary>
    [Fact]
    public void AnItemsCompoundJumpSelectsItsRowsTab()
    {
        Game.EnterScene();
        Game.ChatLine("shenzhuang");
        CItemContainer bag = GameManager.gameManager.PlayerDataPool.BackPack;
        Assert.True(Game.FramesUntil(() => bag.GetItemByGuid(70204) != null, 300), "the chat line brought no drawing");

        Game.Click("BaseUIRoot/NewMainUI/GameObj4/ChatUI/Button4");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIType.PlayerBag), 100), "the bag did not open");
        BagItem slot = ComponentFactory.Inst.GetComponentsInChildren<BagItem>(UIManager.GetUIByUIInfo(EUIType.PlayerBag)).Find(b => b.m_ItemCtrl.Item != null && b.m_ItemCtrl.Item.ItemGuid == 70204);
        Game.Click(slot.m_ItemCtrl.gameObject);
        Game.Click(Job09BagTests.TipButton(1662147));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.DiamondCompoundPanel), 100), "the compound window did not open");
        Transform window = UIManager.GetUIByUIInfo(UIInfo.DiamondCompoundPanel).transform;
        Assert.True(window.Find("Pages").GetChild(9).gameObject.activeSelf, "the jump did not open the shen zhuang page");
        Transform subTabs = window.Find("Pages").GetChild(9).Find("SubTabs");
        Assert.True(subTabs.GetChild(1).Find("Select").gameObject.activeSelf, "the jump did not select its row's tab");
        Assert.False(subTabs.GetChild(0).Find("Select").gameObject.activeSelf);

        UIManager.CloseUI(UIInfo.DiamondCompoundPanel);
        UIManager.CloseUI(EUIType.PlayerBag);
    }
}
