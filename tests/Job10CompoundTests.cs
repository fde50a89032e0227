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
/// not-enough tip and sends nothing.
/// </summary>
public class Job10CompoundTests
{
    private const int Ruby = 109000001;
    private const int RubyII = 109000002;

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

        UIManager.CloseUI(UIInfo.DiamondCompoundPanel);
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
}
