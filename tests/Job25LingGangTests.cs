using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 25, ling gang: the function menu's ling gang entry (18) opens the ling gang window (3063), a
/// tabbed window: its train page levels up, its step-up page steps up, and its accumulate page lists
/// the xu ling types of the entering data with their levels, the first selected; selecting another
/// row unselects it.
/// The yuan shen window's shen zhi jing page (kept here, beside these level-up pages) activates its first ball.
/// </summary>
public class Job25LingGangTests
{
    private static UICommonRightDiamondTabs OpenTheWindow()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_LingGang).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_LingGang), 100), "the ling gang window did not open");
        return ComponentFactory.Inst.GetComponentInChildren<UICommonRightDiamondTabs>(UIManager.GetUIByUIInfo(EUIID.EUID_LingGang));
    }

    private static T Page<T>() where T : ComponentBase
    {
        T page = null;
        Assert.True(Game.FramesUntil(() => (page = ComponentFactory.Inst.GetComponentInChildren<T>(UIManager.GetUIByUIInfo(EUIID.EUID_LingGang))) != null && page.gameObject.activeSelf, 100), typeof(T).Name + " did not show");
        return page;
    }

    [Fact]
    public void TheTrainAndStepUpPagesLevelUpAndStepUp()
    {
        UICommonRightDiamondTabs tabs = OpenTheWindow();
        Assert.Equal(3, tabs.m_diamonTabs.Count);
        Assert.Equal("[B8D7FF]Step Up", tabs.m_diamonTabs[1].label.text);
        AttributeList train = Page<LingGangTrainPanel>().GetAttrList();
        Assert.Equal("Lv.1", train.m_lstLabel[0].text);
        Game.Click(train.m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => train.m_lstLabel[0].text == "Lv.2", 100), "the level-up did not show level 2");
        Game.Click(tabs.m_diamonTabs[1].gameObject);
        AttributeList stepUp = Page<LingGangStepUpUI>().GetAttrList();
        Assert.Equal("50", stepUp.m_lstLabel[4].text);
        Game.Click(stepUp.m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => stepUp.m_lstLabel[4].text == "80", 100), "the step-up did not show step 2's attribute");
        UIManager.CloseUI(EUIID.EUID_LingGang);
        Job28FunctionOpenTests.CloseMenu();
    }

    [Fact]
    public void TheAccumulatePageListsTheXuLingTypesWithTheirLevels()
    {
        Game.EnterScene();
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.LingGangData.XuLingList.Count == 2, 600), "the xu ling data did not arrive");
        UICommonRightDiamondTabs tabs = OpenTheWindow();
        Game.Click(tabs.m_diamonTabs[2].gameObject);
        GameObject page = null;
        Assert.True(Game.FramesUntil(() => (page = Game.Find("PopUIRoot/LingGangMainUI/GameObj2/LingGangAccumlatePanel(Clone)")) != null && page.activeSelf, 100), "the accumulate page did not show");
        Transform grid = page.GetComponent<AttributeList>().m_lstGameObj[0].transform;
        Assert.Equal(2, grid.childCount);
        AttributeList first = grid.GetChild(0).GetComponent<AttributeList>();
        Assert.Equal(StrDictionary.GetClientDictionaryString(2110006, 3), first.m_lstLabel[1].text);
        Assert.True(first.m_lstGameObj[0].GetComponent<UIToggle>().value);
        Assert.False(grid.GetChild(1).GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<UIToggle>().value);
        // Selecting the second row unselects the first (the rows' toggles are one group).
        Game.Click(grid.GetChild(1).GetComponent<AttributeList>().m_lstGameObj[0]);
        Assert.True(grid.GetChild(1).GetComponent<AttributeList>().m_lstGameObj[0].GetComponent<UIToggle>().value);
        Assert.False(first.m_lstGameObj[0].GetComponent<UIToggle>().value);
        UIManager.CloseUI(EUIID.EUID_LingGang);
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>
    /// The function menu's yuan shen entry (25) opens the yuan shen window; its shen zhi jing tab's page activates
    /// its first ball (ShenZhiJingBase 1000): the level-up button's ask comes back with the ball at level 1.
    /// </summary>
    [Fact]
    public void TheShenZhiJingPageActivatesItsFirstBall()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_HuaShen).m_lstUIButton[0].gameObject);
        GameObject tabs = null;
        Assert.True(Game.FramesUntil(() => (tabs = Game.Find("PopUIRoot/YuanShenMainUI/GameObj1/GameObj1")) != null && tabs.transform.childCount == 4, 100), "the yuan shen window did not open");
        Game.Click(tabs.transform.GetChild(1).gameObject);
        GameObject page = null;
        Assert.True(Game.FramesUntil(() => (page = Game.Find("PopUIRoot/YuanShenMainUI/GameObj2/ShenZhiJingPanel(Clone)")) != null && page.activeInHierarchy, 100), "the shen zhi jing page did not show");
        UILabel level = page.transform.Find("GameObj0/1000/Level").GetComponent<UILabel>();
        Assert.Equal("Lv.0", level.text);
        Game.Click(page.GetComponent<AttributeList>().m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => level.text == "Lv.1", 100), "the ball's activation did not come back");
        UIManager.CloseUI(EUIID.EUID_Transformation);
        Job28FunctionOpenTests.CloseMenu();
    }
}
