using Garrevex;
using Xunit;

public class Job06PanelTests
{
    [Fact]
    public void ShowUIOpensThePanelWithItsLogicAndCloseUIClosesIt()
    {
        Game.EnterScene();
        Assert.True(UIManager.ShowUI(UIID.UI_PLAYER_ATTR));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIID.UI_PLAYER_ATTR), 100), "the attribute panel did not open");
        Assert.NotNull(ComponentFactory.Inst.GetComponent<PlayerAttrUILogic>(UIManager.GetUIByUIInfo(UIID.UI_PLAYER_ATTR)));

        UIManager.CloseUI(UIID.UI_PLAYER_ATTR);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIID.UI_PLAYER_ATTR), 100), "the attribute panel did not close");
    }

    [Fact]
    public void CloseUIWhileThePanelIsStillLoadingCancelsTheOpen()
    {
        Game.EnterScene();
        Assert.True(UIManager.ShowUI(UIDefine.UI_MAIN_PLAYER_PROPERTY));
        UIManager.CloseUI(UIDefine.UI_MAIN_PLAYER_PROPERTY);
        Assert.False(Game.FramesUntil(() => UIManager.GetUIByUIInfo(UIDefine.UI_MAIN_PLAYER_PROPERTY) != null, 60), "the panel closed while loading still opened");
    }
}
