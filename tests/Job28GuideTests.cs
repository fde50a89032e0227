using Garrevex;
using Xunit;

/// <summary>
/// Job 28, guides: a function the server reports as newly opened triggers the guide waiting on it
/// (guide type 3, trigger kind "function", parameter function 37), which GuideManager starts at its
/// first step on the scene panel.
/// </summary>
public class Job28GuideTests
{
    private const int GuideTypeId = 3;
    private const int FirstStep = 31;

    [Fact]
    public void ANewlyOpenedFunctionStartsTheGuideWaitingOnIt()
    {
        Game.EnterScene();
        GuideManager guides = GameManager.gameManager.GuideManager;

        // Committing a mission: the server's answer opens function 37 anew.
        GameManager.gameManager.MissionManager.Mission_Submit(21);
        Assert.True(Game.FramesUntil(() => guides.ActiveGuide != null && guides.ActiveGuide.State == ActiveGuide.GuideState.State_Active, 300),
            "no guide started for the opened function");
        Assert.Equal(GuideTypeId, guides.ActiveGuide.GuideType.Id);
        Assert.Equal(FirstStep, guides.ActiveGuide.GuideId);
        Assert.Equal(-1, guides.ActiveGuide.MissionId);
    }
}
