using System.Linq;
using Garrevex;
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

    /// <summary>
    /// In realm chapter 1 (mission data 43, the chat line "realm1") not yet broken (AdvancedBase 1 asks a change-job
    /// level above 1), the realm window's chapter page (1102, CombatUpAnalyzeLogic) opens on chapter 1, whose claim
    /// asks for chapter 1's reward; the chat line "realm0" brings back the chapter of entering.
    /// </summary>
    [Fact]
    public void TheChapterPageOpensOnChapterOneWhileItIsNotBroken()
    {
        Game.EnterScene();
        Game.ChatLine("realm1", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RealmSectionID) == 1, 300), "the realm chapter did not come");
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_RealmPractice).m_lstUIButton[0].gameObject);
        GameObject chapter = null;
        Assert.True(Game.FramesUntil(() => (chapter = Game.Find("PopUIRoot/RealmUI/MainPanel/CombatUpAnalyzeLogic(Clone)")) != null && chapter.activeInHierarchy, 100), "the realm window did not show its chapter page");
        int asks = ServerLog.Printed("recv CG_CombatUpGetReward_Ask {\"CurSectionID\":1}");
        Game.Click(chapter.GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Assert.Equal(asks + 1, ServerLog.Printed("recv CG_CombatUpGetReward_Ask {\"CurSectionID\":1}"));
        Game.Click("PopUIRoot/RealmUI/GameObj0/GameObj2");
        Job28FunctionOpenTests.CloseMenu();
        Game.ChatLine("realm0", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RealmSectionID) == 0, 300), "the realm chapter of entering did not come back");
    }
}
