using System.Collections.Generic;
using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 25, ben yuan: a bag cell, as the level-up window's bag builds it (BenYuanQiangHuaPanel.OnRenderWrapContent),
/// opens by its click the ben yuan equipment tip (UI 368) with the item's name and its buttons, and for an
/// item of part 0 the ben yuan item tip (UI 372). The function menu's ben yuan entry opens the ben yuan window
/// (3061), whose compound page lists the ben yuan compound types (ItemCompoundType 8xx), a row each; a chosen
/// recipe's help button names its two materials and its ben yuan item, and its compose button turns the owned
/// base (an Origin Blade on entering) into the recipe's target.
/// </summary>
public class Job25BenYuanTipTests
{
    [Fact]
    public void ABagCellsClickOpensTheTipOfItsPart()
    {
        Game.EnterScene();
        Game.Click(Cell(new WELTATROBenYuanItemUnit { Id = 10100001, Guid = 90001, Level = 1 }));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(368), 100), "the equipment tip did not open");
        GameObject tip = UIManager.GetUIByUIInfo(368);
        Assert.Equal("Origin Blade", tip.GetComponent<AttributeList>().m_lstGameObj[1].GetComponent<UILabel>().text);
        Assert.True(tip.transform.Find("Container/MainPanel/Button").gameObject.activeSelf);
        UIManager.CloseUI(368);

        Game.Click(Cell(new WELTATROBenYuanItemUnit { Id = 10000001, Guid = 90002, Level = 1 }));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(372), 100), "the item tip did not open");
        Assert.Equal("Origin Stone", UIManager.GetUIByUIInfo(372).GetComponent<AttributeList>().m_lstGameObj[1].GetComponent<UILabel>().text);
        UIManager.CloseUI(372);
    }

    [Fact]
    public void TheCompoundPageListsTheBenYuanRecipes()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_BenYuan).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_BenYuanUI), 100), "the ben yuan window did not open");
        BenYuanCompoundPanel page = null;
        Assert.True(Game.FramesUntil(() => (page = ComponentFactory.Inst.GetComponentInChildren<BenYuanCompoundPanel>(UIManager.GetUIByUIInfo(EUIID.EUID_BenYuanUI))) != null && page.gameObject.activeSelf, 100), "the compound page did not show");
        Transform list = page.GetAttrList().m_lstGameObj[0].transform;
        Assert.Equal(1, list.childCount);
        Assert.Equal("10100011", list.GetChild(0).name);
        Assert.Equal("Origin Blade", list.GetChild(0).Find("Name").GetComponent<UILabel>().text);
        UIManager.CloseUI(EUIID.EUID_BenYuanUI);
        Job28FunctionOpenTests.CloseMenu();
    }

    [Fact]
    public void TheCompoundPagesHelpNamesTheChosenRecipesMaterialsAndItsComposeTurnsTheBaseIntoTheTarget()
    {
        Game.EnterScene();
        // The recipe's two materials come with the chat line "benyuan"; its base, an Origin Blade (guid 93001), with the entering data.
        Games.Item.CItemContainer bag = GameManager.gameManager.PlayerDataPool.BackPack;
        Game.ChatLine("benyuan", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => bag.GetItemCountByDataId(20012) >= 1 && bag.GetItemCountByDataId(20013) >= 1, 300), "the chat line brought no materials");
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_BenYuan).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_BenYuanUI), 100), "the ben yuan window did not open");
        BenYuanCompoundPanel page = null;
        Assert.True(Game.FramesUntil(() => (page = ComponentFactory.Inst.GetComponentInChildren<BenYuanCompoundPanel>(UIManager.GetUIByUIInfo(EUIID.EUID_BenYuanUI))) != null && page.gameObject.activeSelf, 100), "the compound page did not show");
        Game.Click(page.GetAttrList().m_lstGameObj[0].transform.GetChild(0).gameObject);
        Game.Click(page.GetAttrList().m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.HelpTipsUI), 100), "the help button opened no help");
        Assert.Equal("Compound Rules", Game.Find("TipUIRoot/HelpTipsUI/Label0").GetComponent<UILabel>().text);
        Assert.Equal("Compounding puts Ning Yuan Dan and Zhen Long Dan into Origin Blade", Game.Find("TipUIRoot/HelpTipsUI/Label1").GetComponent<UILabel>().text);
        UIManager.CloseUI(UIInfo.HelpTipsUI);

        // The owned base shows, its target named in words; the compose button asks for the target (the tens digit
        // raised to 1: 10100011), and the answer turns the base in the ben yuan bag into it, which the page then shows.
        AttributeList parts = page.GetAttrList();
        BenYuanItemCtrl owned = ComponentFactory.Inst.GetComponent<BenYuanItemCtrl>(parts.m_lstGameObj[3]);
        Assert.Equal(10100001, owned.ItemData.Id);
        Assert.Equal("Langhan Light Origin Blade", parts.m_lstLabel[0].text);
        int composes = ServerLog.Count("CG_BenYuanCompound");
        Game.Click(parts.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => ServerLog.Count("CG_BenYuanCompound") == composes + 1, 100), "the compose button sent nothing");
        List<WELTATROBenYuanItemUnit> benYuanBag = GameManager.gameManager.PlayerDataPool.BenYuanData.BagList;
        Assert.True(Game.FramesUntil(() => benYuanBag.Exists(u => u.Guid == 93001 && u.Id == 10100011), 200), "the compose's answer did not turn the base into the target");
        Assert.True(Game.FramesUntil(() => owned.ItemData.Id == 10100011, 100), "the page did not show the new ben yuan");
        Assert.Equal("Langhan Light Origin Blade", parts.m_lstLabel[0].text);
        UIManager.CloseUI(EUIID.EUID_BenYuanUI);
        Job28FunctionOpenTests.CloseMenu();
    }

    private static GameObject Cell(WELTATROBenYuanItemUnit unit)
    {
        GameObject cell = Object.Instantiate(Resources.Load<GameObject>("Prefab/UI/BenYuanItem"));
        BenYuanItemCtrl ctrl = ComponentFactory.Inst.CheckAndCreateComponent<BenYuanItemCtrl>(cell);
        ctrl.ChangeItem(unit);
        ctrl.IsShowBtn(true);
        return cell;
    }
}
