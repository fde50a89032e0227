using UnityEngine;
using Xunit;

/// <summary>
/// Job 12, the main UI's mission side bar (the mission short cut prefab, 198, that
/// NewMianUIControlLogic attaches MissionCSStage to): it opens on the mission tab; its team button
/// shows the team tab, and its mission button brings the mission tab back.
/// </summary>
public class Job12MissionSideBarTests
{
    private const string SideBar = "BaseUIRoot/NewMainUI/GameObj7/MissionShortCut";

    [Fact]
    public void TheTeamAndMissionButtonsSwitchTheSideBarTabs()
    {
        Game.EnterScene();
        Assert.True(Game.FramesUntil(() => Game.Find(SideBar + "/Panel/MainPanel/MissionRoot") != null, 300), "the side bar shows no mission tab");
        GameObject missions = Game.Find(SideBar + "/Panel/MainPanel/MissionRoot");

        Game.Click(SideBar + "/Button2");
        Assert.NotNull(Game.Find(SideBar + "/Panel/MainPanel/TeamRoot"));
        Assert.False(missions.activeSelf);

        Game.Click(SideBar + "/Button3");
        Assert.True(missions.activeSelf);
        Assert.Null(Game.Find(SideBar + "/Panel/MainPanel/TeamRoot"));
    }
}
