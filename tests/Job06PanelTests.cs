using Garrevex;
using Xunit;

public class Job06PanelTests
{
    [Fact]
    public void ShowUIOpensThePanelWithItsLogicAndCloseUIClosesIt()
    {
        Game.LogIn("tester");
        Assert.True(UIManager.ShowUI(UIID.UI_PLAYER_ATTR));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIID.UI_PLAYER_ATTR), 100), "the attribute panel did not open");
        Assert.NotNull(ComponentFactory.Inst.GetComponent<PlayerAttrUILogic>(UIManager.GetUIByUIInfo(UIID.UI_PLAYER_ATTR)));

        UIManager.CloseUI(UIID.UI_PLAYER_ATTR);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIID.UI_PLAYER_ATTR), 100), "the attribute panel did not close");
    }
}
