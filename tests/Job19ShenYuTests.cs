using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 19, the shen yu server window (ShenYuServerUI, EUIID.UI_ShenYuMain): it opens on its main
/// page, which asks the server for the camp data and shows today's merit of the day's cap, the rank and the kills, its salary
/// panel hidden until its salary button; its notice
/// and boss tabs show their pages, and the boss page's go button closes the window.
/// </summary>
public class Job19ShenYuTests
{
    [Fact]
    public void TheMainPageShowsTodaysFiguresAndTheTabsSwitchPages()
    {
        Game.EnterScene();
        AttributeList window = OpenTheWindow();
        AttributeList main = window.m_lstGameObj[0].GetComponent<AttributeList>();
        Assert.True(Game.FramesUntil(() => main.m_lstLabel[0].text == "[f9d50f]120[-]/300", 300), "the main page showed no merit");
        Assert.StartsWith("Flags taken: ", main.m_lstLabel[1].text);
        // Its rank line reads the player's 10 shen yu points against the next rank's 100 (ShenYuFengHaoBase), and the
        // kill count, set after it, the answer's 7; the salary part names last week's rank.
        Assert.Equal("Recruit[f9d50f]10[-]/100", main.m_lstLabel[2].text);
        Assert.Equal("7", main.m_lstLabel[3].text);
        Assert.Equal("Last week: Recruit", main.m_lstLabel[4].text);
        // Its salary panel (object 2) is hidden at opening: the salary button (2) shows it, its close button (8) hides it.
        Assert.False(main.m_lstGameObj[2].activeSelf, "the salary panel showed over the main page at opening");
        Game.Click(main.m_lstUIButton[2].gameObject);
        Assert.True(main.m_lstGameObj[2].activeSelf, "the salary button showed no salary panel");
        Game.Click(main.m_lstUIButton[8].gameObject);
        Assert.False(main.m_lstGameObj[2].activeSelf, "the salary panel's close button left it open");

        Game.Click(window.m_lstUIButton[2].gameObject);
        Assert.True(window.m_lstGameObj[2].activeSelf);
        Assert.False(window.m_lstGameObj[0].activeSelf);
        Game.Click(window.m_lstUIButton[1].gameObject);
        Assert.True(window.m_lstGameObj[1].activeSelf);
        Assert.False(window.m_lstGameObj[2].activeSelf);

        // The boss page's go button asks to enter and closes the window (EUIID.UI_ShenYuBoss).
        Game.Click(window.m_lstGameObj[1].GetComponent<AttributeList>().m_lstUIButton[4].gameObject);
        Assert.False(Game.IsOpen(EUIID.UI_ShenYuMain));
    }
    [Fact]
    public void TheMainPagesHelpButtonTellsTheRulesInWords()
    {
        Game.EnterScene();
        AttributeList window = OpenTheWindow();
        Game.Click(window.m_lstUIButton[0].gameObject);
        // The main page's help button (its button 7) opens the help box with its title and rules (99222, 99223).
        Game.Click(window.m_lstGameObj[0].GetComponent<AttributeList>().m_lstUIButton[7].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.HelpTipsUI), 100), "the help button opened no help");
        Assert.Equal("Shen Yu", Game.Find("TipUIRoot/HelpTipsUI/Label0").GetComponent<UILabel>().text);
        Assert.StartsWith("The three camps fight", Game.Find("TipUIRoot/HelpTipsUI/Label1").GetComponent<UILabel>().text);
        UIManager.CloseUI(UIInfo.HelpTipsUI);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.HelpTipsUI), 100), "the help did not close");
        Game.Click(window.m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(EUIID.UI_ShenYuMain), 100), "the close button left the shen yu window open");
    }
    [Fact]
    public void TheNoticeTabListsTheServersDropNotices()
    {
        Game.EnterScene();
        AttributeList window = OpenTheWindow();
        // The notice tab asks for the drop notices (CG_WorldDropNotice_Ask); the answer's notice reads in words (35030).
        Game.Click(window.m_lstUIButton[2].gameObject);
        const string row = "PopUIRoot/ShenYuServerUI/GameObj2/List/Scroll View/Grid/GameObj0/Label";
        Assert.True(Game.FramesUntil(() => Game.Find(row) != null && Game.Find(row).GetComponent<UILabel>().text.Contains("[Other][/url] defeated Guardian in Field and got "), 100), "the notice tab listed no drop notice");
        Game.Click(window.m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(EUIID.UI_ShenYuMain), 100), "the close button left the shen yu window open");
    }

    /// <summary>The top-right menu's ShenYu entry opens the window; gives its list.</summary>
    private static AttributeList OpenTheWindow()
    {
        Game.Click("BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Top/TopRightMenu/GameObj0/ShenYu");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.UI_ShenYuMain), 100), "the shen yu window did not open");
        return UIManager.GetUIByUIInfo(EUIID.UI_ShenYuMain).GetComponent<AttributeList>();
    }
}
