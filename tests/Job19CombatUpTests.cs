using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 19, activities: the activity window's resource tab (CombatUpResourceLogic) builds its five
/// tabs, none selected; clicking one selects it and clears the one selected before.
/// </summary>
public class Job19CombatUpTests
{
    [Fact]
    public void TheResourceTabBuildsFiveTabsAndAClickMovesTheSelection()
    {
        Game.EnterScene();
        // The page as the activity window shows it (its tab 4), with its logic.
        GameObject window = Game.OpenActivityWindow();
        UICommonRightDiamondTabs tabs = ComponentFactory.Inst.GetComponentInChildren<UICommonRightDiamondTabs>(window);
        Game.Click(tabs.m_diamonTabs[3].gameObject);
        CombatUpResourceLogic resource = null;
        Assert.True(Game.FramesUntil(() => (resource = ComponentFactory.Inst.GetComponentInChildren<CombatUpResourceLogic>(window)) != null && resource.gameObject.activeSelf, 100), "the resources tab showed no page");
        Transform grid = resource.GetAttrList().m_lstGameObj[0].transform;
        Assert.Equal(5, grid.childCount);
        System.Func<int[]> selected = () => Enumerable.Range(0, 5).Where(i => grid.GetChild(i).GetComponent<AttributeList>().m_lstGameObj[1].activeSelf).ToArray();
        // The tabs' selection marks start hidden (the prefab's tab template holds its mark hidden).
        Assert.Empty(selected());
        Game.Click(grid.GetChild(1).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Assert.Equal(new[] { 1 }, selected());
        Game.Click(grid.GetChild(3).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Assert.Equal(new[] { 3 }, selected());
        Game.Click(tabs.m_diamonTabs[0].gameObject);
        Game.CloseActivityWindow();
    }
}
