using UnityEngine;
using Xunit;

/// <summary>
/// Job 27, racing: the rank page asks the server for the rank of the chosen tab; the answer lands
/// in XingYuRacingManager and the page shows its list instead of the empty hint.
/// </summary>
public class Job27RacingTests
{
    [Fact]
    public void ScoreRankTabAsksTheServerAndShowsThePlayerRanks()
    {
        Game.EnterScene();
        GameObject page = Object.Instantiate(Resources.Load<GameObject>("Prefab/UI/RacingRank"));
        page.name = "RacingRank";
        RacingRankLogic rank = ComponentFactory.Inst.CheckAndCreateComponent<RacingRankLogic>(page);
        AttributeList widgets = rank.GetAttrList();
        // The page asked for the first tab's rank on opening.
        Game.Click(widgets.m_lstUIButton[2].gameObject);
        XingYuRacingManager racing = GameManager.gameManager.XingYuRacingManager;
        Assert.True(Game.FramesUntil(() => racing.AllUserRankUnits != null && racing.AllUserRankUnits.Count > 0, 200), "no player ranks from the server");
        Assert.Equal("Racer", racing.AllUserRankUnits[0].UserName);
        Assert.Equal(880, racing.MyRankUnit.Score);
        Assert.True(widgets.m_lstGameObj[0].activeSelf);
        Assert.False(widgets.m_lstLabel[0].gameObject.activeSelf);
    }
}
