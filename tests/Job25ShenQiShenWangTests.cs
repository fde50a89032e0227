using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 25, shen qi shen wang: the chat bar's survey button (function 508, open on entering) opens window 286
/// (ShenQiShenWangPanel) on its RenZhu page (function 145, ShenQiRenZhuPanel): goal 101 (ShenQiRenZhuType) of group 1
/// is claimable, and its claim comes back as the goal's mission bit, which counts it ([1/2]). The trial tab (function 187)
/// shows the trial page (ShenWangLiLian): goal 1's claim sends one ask, and the answer's mission bit counts it ([1/2]).
/// The window's close button closes it, and opened again each claim click still sends one ask.
/// </summary>
public class Job25ShenQiShenWangTests
{
    private const int ShenQiShenWang = 286;
    private const string Window = "PopUIRoot/ShenQiShenWang/";

    [Fact]
    public void TheSurveyButtonOpensTheRenZhuAndTrialPagesWhoseClaimsComeBack()
    {
        Game.EnterScene();
        Game.Click("BaseUIRoot/NewMainUI/GameObj4/ChatUI/Button21");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(ShenQiShenWang), 100), "window 286 did not open");
        Game.Click(Window + "Button0");
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(ShenQiShenWang), 100), "the close button did not close window 286");
        Game.Click("BaseUIRoot/NewMainUI/GameObj4/ChatUI/Button21");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(ShenQiShenWang), 100), "window 286 did not open again");
        UILabel renZhuCount = Game.Find(Window + "GameObj3/Label2").GetComponent<UILabel>();
        Assert.Equal("[0/2]", renZhuCount.text);
        int claims = ServerLog.Count("CG_ShenQiRenZhu_Ask");
        Game.Click(Window + "GameObj3/GameObj1/GameObj2/Button0");
        Assert.True(Game.FramesUntil(() => renZhuCount.text == "[1/2]", 100), "the RenZhu claim did not come back");
        Assert.Equal(claims + 1, ServerLog.Count("CG_ShenQiRenZhu_Ask"));

        Game.Click(Window + "GameObj8/UnActive");
        UILabel trialCount = Game.Find(Window + "GameObj7/DownItem/Label3").GetComponent<UILabel>();
        Assert.Equal("[FF0A0A][0/2]", trialCount.text);
        int asks = ServerLog.Count("CG_OpenShenWangShiLian");
        Game.Click(Window + "GameObj7/TagList/ScrollView/Table/ShenWangLiLian/Button0");
        Assert.True(Game.FramesUntil(() => trialCount.text == "[FF0A0A][1/2]", 100), "the trial claim did not come back");
        Assert.Equal(asks + 1, ServerLog.Count("CG_OpenShenWangShiLian"));
        UIManager.CloseUI(ShenQiShenWang);
    }
    /// <summary>
    /// The function menu's artifact entry opens the artifact window (230) on its class-2 (ShenBing) row; its first tab, class 1
    /// (ShenQi), shows the Dragon Sword (ArtifactBase 201); its unit button shows the sword's description, whose get-path text
    /// opens window 1023 (ShenQiRenZhuPanel alone) on the RenZhu group whose reward is the sword (group 1, its two goals).
    /// </summary>
    [Fact]
    public void TheArtifactWindowsGetPathOpensTheRenZhuWindowOnTheSwordsGroup()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_Artifact).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.ArtifactPanel), 100), "the artifact window did not open");
        Game.Click("PopUIRoot/ArtifactUI/1");
        Assert.Equal("Dragon Sword", Game.Find("PopUIRoot/ArtifactUI/Label7").GetComponent<UILabel>().text);
        Game.Click("PopUIRoot/ArtifactUI/Button12");
        Game.Click("PopUIRoot/ArtifactUI/GameObj28/Label5");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.ShenQiRenZhuPanel), 100), "window 1023 did not open");
        Assert.Equal("Dragon Sword!", Game.Find("PopUIRoot/ShenQiRenZhuPanel/Label1").GetComponent<UILabel>().text);
        Assert.EndsWith("/2]", Game.Find("PopUIRoot/ShenQiRenZhuPanel/Label2").GetComponent<UILabel>().text);
        UIManager.CloseUI(UIInfo.ShenQiRenZhuPanel);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.ArtifactPanel), 100), "the artifact window did not come back");
        Game.Click("PopUIRoot/ArtifactUI/Button4");
        Job28FunctionOpenTests.CloseMenu();
    }
}
