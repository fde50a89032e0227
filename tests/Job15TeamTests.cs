using Games.LogicObj;
using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 15: the team window (UIInfo.TeamRootUI) and its own-team page (MyTeamUILogic): the build
/// button forms a team, the member menu hands over the leadership, the slot's quit button leaves.
/// </summary>
public class Job15TeamTests
{
    [Fact]
    public void BuildButtonFormsTheTeam_MemberMenuAppointsTheLeader_QuitLeaves()
    {
        Game.EnterScene();
        TeamManager team = GameManager.gameManager.TeamManager;
        long me = ObjManager.Instance.MainPlayer.GUID;
        Assert.True(UIManager.ShowUI(UIInfo.TeamRootUI));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.TeamRootUI), 100), "the team window did not open");
        GameObject page = UIManager.GetUIByUIInfo(UIInfo.TeamRootUI).transform.Find("MyTeam").gameObject;
        AttributeList widgets = ComponentFactory.Inst.GetComponent<MyTeamUILogic>(page).GetAttrList();

        Game.Click(widgets.m_lstUIButton[7].gameObject);
        Assert.True(Game.FramesUntil(() => team.TeamId == 1, 300), "no team after the build button");
        Assert.Equal(me, team.GuidTeamLeader);
        Assert.Equal(1, team.MemberCount);
        Assert.False(Game.FramesUntil(() => !Game.IsOpen(UIInfo.TeamRootUI), 30), "another window replaced the team window after the build");

        // The invite list offers friends and guild members (job 14's lists); the invite it sends:
        team.RequestInvitePlayer(20001, "Liu", 0);
        Assert.True(Game.FramesUntil(() => team.MemberCount == 2, 300), "the invited player did not join");

        // The member menu as a teammate's slot opens it, then its appoint-leader button.
        TeamButtonContral menu = ComponentFactory.Inst.GetComponent<TeamButtonContral>(widgets.m_lstGameObj[10]);
        menu.Show(Vector3.zero, 20001);
        Game.Click(menu.GetAttrList().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => team.GuidTeamLeader == 20001, 300), "the leader did not change");
        Assert.Equal(1, team.GetMemberPosition(me));

        // The quit button shows on the main player's own slot (slots are objects 6-8), now the second.
        Game.Click(widgets.m_lstGameObj[7].transform.Find("Quit").gameObject);
        Assert.True(Game.FramesUntil(() => team.TeamId == -1, 300), "still in the team after leaving");
        Assert.Equal(0, team.MemberCount);
        UIManager.CloseUI(UIInfo.TeamRootUI);
    }
}
