using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 27, racing tasks: the racing data from the server carries a task whose first stage (5) is just
/// reached; the task window (UI 634, as the racing main window's task button opens it) lists it
/// as a RacingTaskItemLogic row with its claim button, and the claim is sent.
/// </summary>
public class Job27RacingTaskTests
{
    [Fact]
    public void TheTaskWindowListsAReachedTaskWithItsClaimButton()
    {
        Game.EnterScene();
        // As MoYuUILogic asks for the racing data.
        NetworkSystem.Instance.SendMessage(new CG_XingYuData_Ask());
        XingYuRacingManager racing = GameManager.gameManager.XingYuRacingManager;
        Assert.True(Game.FramesUntil(() => racing.MenPiaoNum == 3, 300), "no racing data from the server");

        Assert.True(UIManager.ShowUI(634));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(634), 300), "the task window did not open");
        GameObject row = UIManager.GetUIByUIInfo(634).GetComponent<AttributeList>().m_lstGameObj[0].transform.GetChild(0).gameObject;
        AttributeList widgets = row.GetComponent<AttributeList>();
        Assert.Equal("Kill monsters 5/5", widgets.m_lstLabel[0].text);
        Assert.True(widgets.m_lstUIButton[1].gameObject.activeSelf);
        Assert.False(widgets.m_lstUIButton[0].gameObject.activeSelf);
        Game.Click(widgets.m_lstUIButton[1].gameObject);
        UIManager.CloseUI(634);
    }
}
