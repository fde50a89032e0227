using System.Linq;
using Garrevex;
using Xunit;

// Job 25 growth systems: talents (the te zhi trait test is in Job25TeZhiTests).
public class Job25GrowthTests
{
    /// <summary>
    /// Talents (TianFuData's rules, which TianFuUI checks before it sends): talent 101 (branch 1,
    /// max level 2, no condition) can be raised while points are left; talent 102 (branch 2) needs
    /// 2 points spent in branch 1. Raising 101 round-trips; after its second level it is at its
    /// maximum and 102 unlocks; with no points left nothing can be raised.
    /// </summary>
    [Fact]
    public void RaisingATalentSpendsPointsUntilItsMaxAndUnlocksTheTalentThatNeedsItsBranch()
    {
        Game.EnterScene();
        TianFuData talents = GameManager.gameManager.PlayerDataPool.TianFuData;
        Assert.True(Game.FramesUntil(() => talents.UnusePoint == 3, 300), "the talent points did not arrive");
        Assert.True(talents.CanLevelUp(101));
        Assert.False(talents.CanLevelUp(102));

        // As TianFuUI.OnLevelUpBtnClick does for talent 101 in branch 1.
        CG_LevelUpTianFu_Ask ask = new CG_LevelUpTianFu_Ask();
        ask.Id = 101;
        ask.LastTianFuAddPointPos = 1 * 1000 + 101;
        NetworkSystem.Instance.SendMessage(ask);
        Assert.True(Game.FramesUntil(() => talents.GetTianFuUnit(101) != null, 300), "the raised talent was not stored");
        Assert.Equal(1, talents.GetTianFuUnit(101).Level);
        Assert.Equal(2, talents.UnusePoint);
        Assert.False(talents.CanLevelUp(102));

        // The server's answer to the second raise.
        GC_LevelUpTianFu_RetHandler.Execute(LevelUp(101, 2, 1));
        Assert.False(talents.CanLevelUp(101));
        Assert.True(talents.CanLevelUp(102));

        GC_LevelUpTianFu_RetHandler.Execute(LevelUp(102, 1, 0));
        Assert.Equal(3, talents.GetTypePoint(1) + talents.GetTypePoint(2));
        Assert.False(talents.CanLevelUp(102));
        Assert.False(talents.CanAnyLevelUp());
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
