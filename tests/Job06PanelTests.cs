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
        PlayerAttrUILogic logic = ComponentFactory.Inst.GetComponent<PlayerAttrUILogic>(UIManager.GetUIByUIInfo(UIID.UI_PLAYER_ATTR));
        Assert.NotNull(logic);
        // A behaviour finds a behaviour on its own object by its type.
        Assert.Same(logic, logic.GetComponent(logic));
        // Show requests leave the shown panel shown; a hide request hides it.
        logic.ShowOrHide(true);
        logic.ShowOrHide(true);
        Assert.True(Game.IsOpen(UIID.UI_PLAYER_ATTR), "a show request hid the attribute panel");
        logic.ShowOrHide(false);
        Assert.False(Game.IsOpen(UIID.UI_PLAYER_ATTR), "a hide request left the attribute panel shown");
        logic.SetRootObjActive(true);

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
    /// records (CG_OpenQiYuanBaoGe_Ask); its award record button, clicked before the (late) answer, throws
    /// nothing; once answered, it lists them; its close button closes it.
    /// </summary>
    [Fact]
    public void TheQiYuanWindowsAwardRecordButtonListsTheServersRecords()
    {
        Game.EnterScene();
        int answered = ServerLog.Printed("send GC_OpenQiYuanBaoGe_Ret");
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_QiYuan).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(652), 100), "the qi yuan window did not open");
        AttributeList window = UIManager.GetUIByUIInfo(652).GetComponent<AttributeList>();
        var thrown = new System.Collections.Generic.List<string>();
        UnityEngine.Application.LogCallback onLog = (text, stack, type) =>
        {
            if ((text + stack).Contains("Exception"))
            {
                thrown.Add(text + "\n" + stack);
            }
        };
        UnityEngine.Application.logMessageReceived += onLog;
        try
        {
            Game.Click(window.m_lstUIButton[3].gameObject);
        }
        finally
        {
            UnityEngine.Application.logMessageReceived -= onLog;
        }
        Assert.True(thrown.Count == 0, "the award record button clicked before the answer threw: " + string.Join("\n", thrown));
        Assert.True(Game.FramesUntil(() => ServerLog.Printed("send GC_OpenQiYuanBaoGe_Ret") > answered, 100), "the award records were not answered");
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

    /// <summary>
    /// Windows whose logic, or a page its Awake adds, binds buttons with onClick.Add in Awake (UIInfo
    /// DestroyOnUnload TRUE, so closing destroys them): opened a second time, closed between, a button holds one
    /// handler, that opening's own (a kept window held one more a reopening, each a dead logic's). The Qi Yuan
    /// window (652) from the function menu, its close button; the star soul window (429) on its te zhi page,
    /// the page's help button; Zhu Tian Bao Lun (610), its close button; Jian Bao Ge (819), its close button;
    /// the VIP luxury gifts (3130), its close button.
    /// </summary>
    [Fact]
    public void AWindowThatBindsItsButtonsInAwakeHoldsOneHandlerAButtonOpenedAgain()
    {
        Game.EnterScene();
        for (int i = 0; i < 2; i++)
        {
            Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_QiYuan).m_lstUIButton[0].gameObject);
            Assert.True(Game.FramesUntil(() => Game.IsOpen(652), 100), "the qi yuan window did not open");
            UIButton close = UIManager.GetUIByUIInfo(652).GetComponent<AttributeList>().m_lstUIButton[0];
            Assert.Single(close.onClick);
            Game.Click(close.gameObject);
            Assert.True(Game.FramesUntil(() => !Game.IsOpen(652), 100), "the qi yuan window did not close");
        }
        Job28FunctionOpenTests.CloseMenu();
        OpenTwiceHoldsOneHandler(429, window => ComponentFactory.Inst.GetComponent<TeZhiUILogiccs>(window.GetComponent<AttributeList>().m_lstGameObj[3]).GetAttrList().m_lstUIButton[0]);
        OpenTwiceHoldsOneHandler(610, window => window.GetComponent<AttributeList>().m_lstUIButton[1]);
        OpenTwiceHoldsOneHandler(819, window => window.GetComponent<AttributeList>().m_lstUIButton[0]);
        OpenTwiceHoldsOneHandler(3130, window => window.GetComponent<AttributeList>().m_lstUIButton[0]);
    }

    /// <summary>Opens the window by UIManager.ShowUI twice (the star soul window on its te zhi page), closing it
    /// between and after, and sees the button hold one handler each time.</summary>
    private static void OpenTwiceHoldsOneHandler(int uiId, System.Func<UnityEngine.GameObject, UIButton> button)
    {
        for (int i = 0; i < 2; i++)
        {
            if (uiId == 429)
            {
                UIManager.AddCacheUIInfoToUI(uiId, 3);
            }
            UIManager.ShowUI(uiId);
            Assert.True(Game.FramesUntil(() => Game.IsOpen(uiId), 100), "window " + uiId + " did not open");
            Assert.Single(button(UIManager.GetUIByUIInfo(uiId)).onClick);
            UIManager.CloseUI(uiId);
            Assert.True(Game.FramesUntil(() => !Game.IsOpen(uiId), 100), "window " + uiId + " did not close");
        }
    }

    /// <summary>
    /// A finite timer (as UIManager's pop check after a panel opens: loopCount 1) taken from the timer pool
    /// after one-shot timers went back to it fires loopCount + 1 times, as a new one does (here a frame
    /// timer with loopCount 2: three firings). A frame timer's start delay counts frames: 3 frames, then
    /// its 1-frame interval, fires it within 5 frames.
    /// </summary>
    [Fact]
    public void AFiniteTimerFromThePoolRunsItsFullCount()
    {
        Game.EnterScene();
        for (int i = 0; i < 12; i++)
        {
            TimerManager.Inst.CreateTimer(0, 0, 0, true);
        }
        Program.RunFrames(1);
        int fired = 0;
        TimerManager.Inst.CreateTimer(0, 1, 2, true, o => fired++);
        Program.RunFrames(10);
        Assert.Equal(3, fired);
        TimerManager.Inst.CreateTimer(3, 1, 0, true, o => fired++);
        Program.RunFrames(5);
        Assert.Equal(4, fired);
    }
}
