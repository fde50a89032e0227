using System;
using Garrevex;
using UnityEngine;
using Xunit;

// Job 23 as the activity items send their requests (the same message and fields), answered by
// tests/data/jobs.script and applied by the game's handlers and windows.
public class Job23PvpTests
{
    [Fact]
    public void TheLadderActivitysAnswerOpensTheLadderWindowWhoseMatchButtonAsksForAMatch()
    {
        Game.EnterScene();
        // As ActivityItem does for the ladder activity (LadderType 1).
        CG_LadderData ask = new CG_LadderData();
        ask.LadderType = 1;
        NetworkSystem.Instance.SendMessage(ask);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.LadderMatchUI), 300), "the ladder window did not open");
        GameObject page = ComponentFactory.Inst.GetComponent<LadderUIControl>(UIManager.GetUIByUIInfo(UIInfo.LadderMatchUI)).GetAttrList().m_lstGameObj[0];
        AttributeList match = ComponentFactory.Inst.GetComponent<LadderMatchUILogic>(page).GetAttrList();
        Assert.Equal("6", match.m_lstGameObj[1].GetComponent<UILabel>().text);
        Assert.Equal("1520/2000", match.m_lstGameObj[18].GetComponent<UILabel>().text);

        // Matching is open Monday 21:00-22:00 by the server's clock, which a pong sets (for the click
        // alone, with no frame between in which the heartbeat's pong could set it back).
        Program.RunFrames(5);
        NetworkSystem.Instance.OnPong(ServerTimeHelper.CurLocalTime, new DateTime(2026, 1, 5, 21, 30, 0).Ticks / TimeSpan.TicksPerMillisecond);
        bool clicked = UICamera.Click(match.m_lstUIButton[3].gameObject);
        NetworkSystem.Instance.OnPong(ServerTimeHelper.CurLocalTime, ServerTimeHelper.CurLocalTime);
        Assert.True(clicked);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.LadderGuestSession == "ladder-1", 300), "no match answer arrived");
        Assert.True(match.m_lstGameObj[28].activeSelf);
        UIManager.CloseUI(UIInfo.LadderMatchUI);
    }
}
