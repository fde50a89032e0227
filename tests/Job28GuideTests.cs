using Garrevex;
using Xunit;

/// <summary>
/// Job 28, guides: a function the server reports as newly opened triggers the guide waiting on it
/// (guide type 3, trigger kind "function", parameter function 37). The guide panel shows its first
/// step on the main window (step 31, the menu button), and clicking the button it points at moves
/// the guide to its next step (32).
/// </summary>
public class Job28GuideTests
{
    private const string Menu = "BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Top/TopRightMenu/GameObj0/Menu1";

    [Fact]
    public void ANewlyOpenedFunctionShowsItsGuideAndTheGuidesClickAdvancesIt()
    {
        Game.EnterScene();
        GuideManager guides = GameManager.gameManager.GuideManager;

        // Committing mission 22: the server's answer opens function 37 anew.
        GameManager.gameManager.MissionManager.Mission_Submit(22);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.GuidePanel) && guides.ActiveGuide != null, 300), "the guide panel did not open");
        Assert.Equal(31, guides.ActiveGuide.GuideId);

        Game.Click(Menu);
        Assert.True(Game.FramesUntil(() => guides.ActiveGuide != null && guides.ActiveGuide.GuideId == 32, 60), "the click did not move the guide on");
        Assert.True(Game.IsOpen(UIInfo.GuidePanel));
    }
}
