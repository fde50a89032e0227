using UnityEngine;
using Xunit;

/// <summary>
/// Job 19, activities: the activity window's resource tab (CombatUpResourceLogic) builds its five
/// tabs; clicking one selects it and clears the one selected before.
/// </summary>
public class Job19CombatUpTests
{
    [Fact]
    public void TheResourceTabBuildsFiveTabsAndAClickMovesTheSelection()
    {
        Game.EnterScene();
        // The page as the activity window supplies it (tab 4), with its logic.
        GameObject page = Object.Instantiate(Resources.Load<GameObject>("Prefab/UI/CombatUpResource"));
        CombatUpResourceLogic resource = ComponentFactory.Inst.CheckAndCreateComponent<CombatUpResourceLogic>(page);
        Transform grid = resource.GetAttrList().m_lstGameObj[0].transform;
        Assert.Equal(5, grid.childCount);

        GameObject select1 = grid.GetChild(1).GetComponent<AttributeList>().m_lstGameObj[1];
        GameObject select3 = grid.GetChild(3).GetComponent<AttributeList>().m_lstGameObj[1];
        // The tab prefab's selection marks start hidden.
        select1.SetActive(false);
        select3.SetActive(false);
        Game.Click(grid.GetChild(1).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Assert.True(select1.activeSelf);
        Game.Click(grid.GetChild(3).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Assert.True(select3.activeSelf);
        Assert.False(select1.activeSelf);
    }
}
