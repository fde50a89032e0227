using Garrevex;
using Xunit;

/// <summary>
/// Job 28, guides: a function the server reports as newly opened triggers the guide waiting on it
/// (guide type 3, trigger kind "function", parameter function 37, marriage). The guide panel shows its
/// step (31) on the main window, pointing at the mini map's menu button; a box opened over it ends the
/// guide once, which the server is told of, and the game goes on.
/// </summary>
public class Job28GuideTests
{
    private const string MenuButton = "BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/Button2";

    [Fact]
    public void ANewlyOpenedFunctionShowsItsGuideWhichABoxOverItEndsOnce()
    {
        Game.EnterScene();
        GuideManager guides = GameManager.gameManager.GuideManager;

        // Committing mission 22: the server's answer opens function 37 anew.
        int completed = ServerLog.Count("CG_GuideCompleted");
        GameManager.gameManager.MissionManager.Mission_Submit(22);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.GuidePanel) && guides.ActiveGuide != null, 300), "the guide panel did not open");
        Assert.Equal(31, guides.ActiveGuide.GuideId);
        // Told of the guide as it starts, the server answers with the guide's mission flag (GC_Sync_MF).
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(3), 60), "the guide's mission flag was not set");

        // A box on the message layer over the showing guide ends the guide once, and the game goes on.
        int disposed = ServerLog.Printed("dispose guide");
        MessageBoxLogic.OpenOKBox("A box over the guide");
        Assert.True(Game.FramesUntil(() => guides.ActiveGuide == null && !Game.IsOpen(UIInfo.GuidePanel), 60), "the guide did not end");
        Assert.True(ServerLog.Printed("recv CG_GuideCompleted {\"nGuideId\":3}") > completed, "the server was not told the guide is done");
        Assert.False(Game.FramesUntil(() => Game.IsOpen(UIInfo.GuidePanel) || guides.ActiveGuide != null, 10), "the guide started again under the box");
        Assert.Equal(disposed + 1, ServerLog.Printed("dispose guide"));
        Game.Click("MessageUIRoot/MessageBox/OKButton");

        // With its flag set, the finished guide does not start again, and the server is not told again;
        // the menu button opens the function menu.
        int told = ServerLog.Count("CG_GuideCompleted");
        Assert.False(Game.FramesUntil(() => Game.IsOpen(UIInfo.GuidePanel) || guides.ActiveGuide != null, 60), "the finished guide started again");
        Assert.Equal(told, ServerLog.Count("CG_GuideCompleted"));
        Game.Click(MenuButton);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUI.FunctionSetUI), 100), "the menu button did not open the function menu");
        Job28FunctionOpenTests.CloseMenu();
    }
}
