using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 25, ling gang: the ling gang window (its id comes from the menu's table, row 10102 here)
/// lists the xu ling types of the entering data with their levels, the first selected; selecting
/// another row unselects it.
/// </summary>
public class Job25LingGangTests
{
    private const int LingGangMainUI = 10102;

    [Fact]
    public void TheWindowListsTheXuLingTypesWithTheirLevels()
    {
        Game.EnterScene();
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.LingGangData.XuLingList.Count == 2, 600), "the xu ling data did not arrive");
        Assert.True(UIManager.ShowUI(LingGangMainUI));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(LingGangMainUI), 100), "the ling gang window did not open");
        Transform grid = UIManager.GetUIByUIInfo(LingGangMainUI).GetComponent<AttributeList>().m_lstGameObj[0].transform;
        Assert.Equal(2, grid.childCount);
        AttributeList first = grid.GetChild(0).GetComponent<AttributeList>();
        Assert.Equal(StrDictionary.GetClientDictionaryString(2110006, 3), first.m_lstLabel[1].text);
        Assert.True(first.m_lstGameObj[0].GetComponent<UIToggle>().value);
        Assert.False(grid.GetChild(1).GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<UIToggle>().value);
        // Selecting the second row unselects the first (the rows' toggles are one group).
        Game.Click(grid.GetChild(1).GetComponent<AttributeList>().m_lstGameObj[0]);
        Assert.True(grid.GetChild(1).GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<UIToggle>().value);
        Assert.False(first.m_lstGameObj[0].GetComponent<UIToggle>().value);
        UIManager.CloseUI(LingGangMainUI);
    }
}
