using Xunit;

/// <summary>
/// Job 6, minimap: entering a field scene, the minimap's scene tip (MiniMapTip, on Event_InitMiniMapTip
/// that the loading fires) shows the scene's name.
/// </summary>
public class Job06MiniMapTipTests
{
    [Fact]
    public void EnteringTheFieldSceneShowsItsNameOnTheMiniMap()
    {
        Game.EnterScene();
        const string Tip = "BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/BgIcon/Label";
        Assert.True(Game.FramesUntil(() => Game.Find(Tip) != null && Game.Find(Tip).GetComponent<UILabel>().text == "[FFE281FF]Field", 600), "the scene name did not show");
    }
}
