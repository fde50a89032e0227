using System.Linq;
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;
using Xunit;

// Job 25 growth systems: talents (the te zhi trait test is in Job25TeZhiTests).
public class Job25GrowthTests
{
    /// <summary>
    /// Talents in the talent window (TianFuUI, page 6 of the skill window SkillLevelUpRoot, UI 17,
    /// opened on its talent tab as the main UI's mission link opens it): it shows branch 1's first
    /// talent, 101 (max level 2, no condition); its level-up button raises it and the window redraws
    /// with the server's answer (level 1, 2 points left, 1 point in branch 1). TianFuData's rules:
    /// talent 102 (branch 2) needs 2 points spent in branch 1; after 101's second level it is at its
    /// maximum and 102 unlocks; with no points left nothing can be raised.
    /// </summary>
    [Fact]
    public void TheTalentWindowRaisesATalentAndRedrawsAndPointsAreSpentUntilItsMaxAndUnlockTheTalentThatNeedsItsBranch()
    {
        Game.EnterScene();
        TianFuData talents = GameManager.gameManager.PlayerDataPool.TianFuData;
        Assert.True(Game.FramesUntil(() => talents.UnusePoint == 3, 300), "the talent points did not arrive");
        Assert.False(talents.CanLevelUp(102));

        UIManager.ShowUI(SkillWindow, (bSync, vParam) => CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, TalentTab));
        Assert.True(Game.FramesUntil(() => TalentPage() != null, 300), "the talent page did not open");
        AttributeList page = TalentPage();
        UILabel level = page.m_lstGameObj[43].GetComponent<UILabel>();
        UILabel points = page.m_lstGameObj[53].GetComponent<UILabel>();
        Assert.Equal("Talent101", page.m_lstGameObj[42].GetComponent<UILabel>().text);
        Assert.Equal("[F93F4C]0/2[-]", level.text);
        Assert.Equal("3", points.text);

        Game.Click(page.m_lstGameObj[54]);
        Assert.True(Game.FramesUntil(() => points.text == "2", 300), "the talent window did not redraw");
        Assert.Equal("[34BA45]1/2[-]", level.text);
        Assert.Equal("(1)", page.m_lstGameObj[0].GetComponent<UILabel>().text);
        Assert.Equal("1/2", page.m_lstGameObj[11].transform.Find("Level").GetComponent<UILabel>().text);
        Assert.False(talents.CanLevelUp(102));
        Game.Click(UIManager.GetUIByUIInfo(SkillWindow).GetComponent<AttributeList>().m_lstGameObj[1].GetComponent<AttributeList>().m_lstGameObj[2]);
        Assert.False(Game.IsOpen(SkillWindow));

        // The server's answer to the second raise.
        GC_LevelUpTianFu_RetHandler.Execute(LevelUp(101, 2, 1));
        Assert.False(talents.CanLevelUp(101));
        Assert.True(talents.CanLevelUp(102));

        GC_LevelUpTianFu_RetHandler.Execute(LevelUp(102, 1, 0));
        Assert.Equal(3, talents.GetTypePoint(1) + talents.GetTypePoint(2));
        Assert.False(talents.CanLevelUp(102));
        Assert.False(talents.CanAnyLevelUp());
    }

    private const int SkillWindow = 17;
    private const int TalentTab = 5;

    /// <summary>The talent page once loaded and shown (looked up without filling in a blank part).</summary>
    private static AttributeList TalentPage()
    {
        GameObject page = Game.Find("PopUIRoot/SkillLevelUpRoot/MainPanelInfo/TianFuPanel(Clone)");
        return page != null && page.activeInHierarchy ? page.GetComponent<AttributeList>() : null;
    }

    private static GC_LevelUpTianFu_Ret LevelUp(int id, int level, int point)
    {
        GC_LevelUpTianFu_Ret ret = new GC_LevelUpTianFu_Ret();
        ret.Id = id;
        ret.Level = level;
        ret.Point = point;
        return ret;
    }
}
