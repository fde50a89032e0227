using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 27, racing tasks: the racing window (MoYuUI, UI 859, opened by the top-right menu's MoYu entry) asks the server for the racing data on opening and its racing page shows the tickets; the
/// data carries a task whose first stage (5) is just reached; the page's task button opens the task
/// window (UI 634), which lists it as a RacingTaskItemLogic row with its ticket award and claim button; the claim is answered and the row moves to the next stage; below, the daily ticket bonus strip turns claimable with the claimed tickets and its claim is answered.
/// </summary>
public class Job27RacingTaskTests
{
    [Fact]
    public void TheRacingWindowAsksForItsDataAndItsTaskButtonListsAReachedTask()
    {
        Game.EnterScene();
        AttributeList page = RacingPage();
        XingYuRacingManager racing = GameManager.gameManager.XingYuRacingManager;
        Assert.True(Game.FramesUntil(() => racing.MenPiaoNum == 3, 300), "no racing data from the server");
        Assert.Equal("Tickets: 3", page.m_lstLabel[6].text);
        Assert.Equal("Racing rank: Not ranked", page.m_lstLabel[3].text);

        GameObject row = OpenTheTaskWindow(page).GetChild(0).gameObject;
        AttributeList widgets = row.GetComponent<AttributeList>();
        Assert.Equal("Kill monsters 5/5", widgets.m_lstLabel[0].text);
        Assert.True(widgets.m_lstUIButton[1].gameObject.activeSelf);
        Assert.False(widgets.m_lstUIButton[0].gameObject.activeSelf);
        // The row's award cell shows the stage's ticket (item 160400001): 10 at rate 100, its quality frame,
        // and its click opens the item tip with the ticket's name.
        UIItemCtrl cell = ComponentFactory.Inst.GetComponent<UIItemCtrl>(widgets.m_lstGameObj[0]);
        Assert.Equal("10", cell.m_ItemCount.text);
        Assert.Equal("public_quality_1", cell.m_QualityIcon.spriteName);
        Game.Click(cell.gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.CommonItemTipPanel), 100), "the ticket's tip did not open");
        Assert.Equal("Racing Ticket", UIManager.GetUIByUIInfo(UIInfo.CommonItemTipPanel).GetComponent<AttributeList>().m_lstLabel[0].text);
        UIManager.CloseUI(UIInfo.CommonItemTipPanel);
        // The daily ticket bonus strip (XingYuTicketBonus row 1, as RacingTaskAwardItem) shows the day's gained tickets
        // against its limit of 10 with its reward (5 Spirit Stones); not reached yet, its grey button shows.
        AttributeList bonus = UIManager.GetUIByUIInfo(634).GetComponent<AttributeList>().m_lstGameObj[2].transform.GetChild(0).GetComponent<AttributeList>();
        Assert.Equal("Tickets gained today 0/10", bonus.m_lstLabel[0].text);
        Assert.Equal("5", ComponentFactory.Inst.GetComponent<UIItemCtrl>(bonus.m_lstGameObj[0].transform.GetChild(0).gameObject).m_ItemCount.text);
        Assert.True(bonus.m_lstGameObj[4].activeSelf);
        Assert.False(bonus.m_lstUIButton[0].gameObject.activeSelf);
        // The claim is answered with the stage claimed and its tickets added: the row moves on to the next stage (10 kills, 20 tickets) with its go-to button.
        Game.Click(widgets.m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => widgets.m_lstLabel[0].text == "Kill monsters 5/10", 300), "the claim was not answered");
        Assert.Equal(13, racing.MenPiaoNum);
        Assert.Equal("20", cell.m_ItemCount.text);
        Assert.False(widgets.m_lstUIButton[1].gameObject.activeSelf);
        Assert.True(widgets.m_lstUIButton[0].gameObject.activeSelf);
        // The claim's 10 tickets reach the strip's limit: its claim button shows; its claim is answered and it shows as claimed.
        Assert.Equal("Tickets gained today 10/10", bonus.m_lstLabel[0].text);
        Assert.True(bonus.m_lstUIButton[0].gameObject.activeSelf);
        Assert.False(bonus.m_lstGameObj[4].activeSelf);
        Game.Click(bonus.m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => bonus.m_lstGameObj[3].activeSelf, 300), "the ticket bonus claim was not answered");
        Assert.False(bonus.m_lstUIButton[0].gameObject.activeSelf);
        Assert.False(bonus.m_lstGameObj[4].activeSelf);
        // The row's go-to button (XingYuTicketMission 9001, UI 314) closes the task window and opens the
        // copy-scene enter window on the Exp copy scene's page (ActivityBase 37), where monsters are killed.
        Game.Click(widgets.m_lstUIButton[0].gameObject);
        ExpEnterPanelLogic exp = null;
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.ExpEnterUI) && (exp = ComponentFactory.Inst.GetComponentInChildren<ExpEnterPanelLogic>(UIManager.GetUIByUIInfo(UIInfo.ExpEnterUI), false)) != null, 100), "the go-to button did not open the Exp copy scene's enter page");
        Assert.False(Game.IsOpen(634));
        Assert.Equal("Defeat the monsters of its three stages for experience.", exp.GetAttrList().m_lstLabel[4].text);
        UIManager.CloseUI(UIInfo.ExpEnterUI);
        UIManager.CloseUI(RacingWindow);
        // Reopened, the window takes the server's racing data again (3 tickets, as the other racing tests read it).
        Assert.True(UIManager.ShowUI(RacingWindow));
        Assert.True(Game.FramesUntil(() => racing.MenPiaoNum == 3, 300), "no racing data on reopening");
        UIManager.CloseUI(RacingWindow);
    }

    /// <summary>The task window's title bar (its part 4, the common title of UIInfo row 634) names it and its close button closes it.</summary>
    [Fact]
    public void TheTaskWindowsTitleCloseButtonClosesIt()
    {
        Game.EnterScene();
        OpenTheTaskWindow(RacingPage());
        AttributeList title = UIManager.GetUIByUIInfo(634).GetComponent<AttributeList>().m_lstGameObj[4].GetComponent<AttributeList>();
        Assert.Equal("Racing Tasks", title.m_lstGameObj[0].GetComponent<UILabel>().text);
        Game.Click(title.m_lstGameObj[2]);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(634), 100), "the title's close button left the task window open");
        UIManager.CloseUI(RacingWindow);
    }

    private const int RacingWindow = 859;

    /// <summary>The top-right menu's MoYu entry opens the racing window on its racing page.</summary>
    internal static AttributeList RacingPage()
    {
        Game.Click("BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Top/TopRightMenu/GameObj0/MoYu");
        Assert.True(Game.FramesUntil(() => Game.Find("PopUIRoot/MoYuUI/MainPanel/RacingMainUI(Clone)") != null, 300), "the racing window did not open");
        return Game.Find("PopUIRoot/MoYuUI/MainPanel/RacingMainUI(Clone)").GetComponent<AttributeList>();
    }

    /// <summary>The racing page's task button opens the task window (634); its task rows.</summary>
    internal static Transform OpenTheTaskWindow(AttributeList page)
    {
        Game.Click(page.m_lstUIButton[1].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(634), 300), "the task window did not open");
        return UIManager.GetUIByUIInfo(634).GetComponent<AttributeList>().m_lstGameObj[0].transform;
    }
}
