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

    /// <summary>
    /// The function menu's Qi Yuan entry opens the Qi Yuan window (652), which asks the server for its award
    /// records (CG_OpenQiYuanBaoGe_Ask); its award record button lists them; its close button closes it.
    /// </summary>
    [Fact]
    public void TheQiYuanWindowsAwardRecordButtonListsTheServersRecords()
    {
        Game.EnterScene();
        int answered = ServerLog.Printed("send GC_OpenQiYuanBaoGe_Ret");
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_QiYuan).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(652), 100), "the qi yuan window did not open");
        Assert.True(Game.FramesUntil(() => ServerLog.Printed("send GC_OpenQiYuanBaoGe_Ret") > answered, 100), "the award records were not answered");
        AttributeList window = UIManager.GetUIByUIInfo(652).GetComponent<AttributeList>();
        Game.Click(window.m_lstUIButton[3].gameObject);
        UnityEngine.GameObject records = window.m_lstGameObj[1];
        Assert.True(Game.FramesUntil(() => records.activeInHierarchy && System.Array.Exists(records.GetComponentsInChildren<UILabel>(), l => l.text == "Liu wished and won Spirit Stone*5 "), 100), "the award records did not show");
        Game.Click(window.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(652), 100), "the qi yuan window did not close");
        Job28FunctionOpenTests.CloseMenu();
    }

    /// <summary>The Qi Yuan window's odds button opens the help box with the odds' title and text.</summary>
    [Fact]
    public void TheQiYuanWindowsOddsButtonTellsTheOddsInWords()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_QiYuan).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(652), 100), "the qi yuan window did not open");
        AttributeList window = UIManager.GetUIByUIInfo(652).GetComponent<AttributeList>();
        Game.Click(window.m_lstUIButton[2].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.HelpTipsUI), 100), "the odds button opened no help");
        Assert.Equal("Wish Odds", Game.Find("TipUIRoot/HelpTipsUI/Label0").GetComponent<UILabel>().text);
        Assert.StartsWith("Each wish draws one reward", Game.Find("TipUIRoot/HelpTipsUI/Label1").GetComponent<UILabel>().text);
        UIManager.CloseUI(UIInfo.HelpTipsUI);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.HelpTipsUI), 100), "the help did not close");
        Game.Click(window.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(652), 100), "the qi yuan window did not close");
        Job28FunctionOpenTests.CloseMenu();
    }
}
