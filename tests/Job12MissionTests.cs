using Garrevex;
using Xunit;

public class Job12MissionTests
{
    private const int MissionId = 21;

    [Fact]
    public void AcceptedMissionIsAddedTrackedAndFinishedThroughTheServer()
    {
        Game.EnterScene();
        MissionManager missions = GameManager.gameManager.MissionManager;

        missions.Mission_Accept(MissionId);
        Assert.True(Game.FramesUntil(() => missions.IsHaveMission(MissionId), 200), "the accepted mission was not added");
        Assert.True(Game.FramesUntil(() => missions.GetMissionState(MissionId) == EMission_State.Mission_Completed, 200),
            "the state the server sets was not tracked");

        missions.Mission_Submit(MissionId);
        Assert.True(Game.FramesUntil(() => !missions.IsHaveMission(MissionId), 200), "the submitted mission was not removed");
        Assert.True(Game.FramesUntil(() => missions.IsMissionHaveDone(MissionId), 200), "the submitted mission is not marked done");
    }

    /// <summary>Abandoning takes the mission off the list without marking it done.</summary>
    [Fact]
    public void AbandonedMissionIsRemovedAndNotDone()
    {
        const int abandoned = 22;
        Game.EnterScene();
        MissionManager missions = GameManager.gameManager.MissionManager;
        missions.Mission_Accept(abandoned);
        Assert.True(Game.FramesUntil(() => missions.IsHaveMission(abandoned), 200), "the accepted mission was not added");

        missions.Mission_Abandon(abandoned);
        Assert.True(Game.FramesUntil(() => !missions.IsHaveMission(abandoned), 200), "the abandoned mission was not removed");
        Assert.False(missions.IsMissionHaveDone(abandoned));
    }
}
