using Xunit;

/// <summary>
/// Job 6, minimap: entering a field scene, the minimap's scene tip (MiniMapTip, on Event_InitMiniMapTip
/// that the loading fires) shows the scene's name; the mini map opens the map window.
/// </summary>
public class Job06MiniMapTipTests
{
    [Fact]
    public void EnteringTheFieldSceneShowsItsNameOnTheMiniMap()
    {
        Game.EnterScene();
        const string Tip = "BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/BgIcon/Label";
        Assert.True(Game.FramesUntil(() => Game.Find(Tip) != null && Game.Find(Tip).GetComponent<UILabel>().text == "[FFE281FF]Field", 600), "the scene name did not show");

        // The mini map's map button opens the map window (MiniMapPanel) on its area page; its close button closes it.
        Game.Click("BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Button2");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(Garrevex.UIInfo.MiniMapPanel), 100), "the map window did not open");
        Assert.Equal("Area map", Game.Find("PopUIRoot/MiniMapPanel/Label0").GetComponent<UILabel>().text);
        Game.Click("PopUIRoot/MiniMapPanel/GameObj0");
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(Garrevex.UIInfo.MiniMapPanel), 100), "the map window did not close");
    }
}
