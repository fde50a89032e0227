using Games.LogicObj;
using Garrevex;
using Xunit;

/// <summary>Job 15: build a team, invite, hand over the leadership, leave, join another team, through TeamManager.</summary>
public class Job15TeamTests
{
    [Fact]
    public void CreateInviteLeaderChangeLeaveJoin()
    {
        Game.EnterScene();
        TeamManager team = GameManager.gameManager.TeamManager;
        long me = ObjManager.Instance.MainPlayer.GUID;

        team.RequestBuildTeam(-1);
        Assert.True(Game.FramesUntil(() => team.TeamId == 1, 300), "no team after building one");
        Assert.Equal(me, team.GuidTeamLeader);
        Assert.Equal(1, team.MemberCount);

        team.RequestInvitePlayer(20001, "Liu", 0);
        Assert.True(Game.FramesUntil(() => team.MemberCount == 2, 300), "the invited player did not join");
        Assert.Equal("Liu", team.GetMemberByGuid(20001).Name);

        // The member menu's appoint-leader button (TeamButtonContral) sends this for the chosen member.
        NetworkSystem.Instance.SendMessage(new CG_AppointLeader_Ask { NewLeaderGuid = 20001 });
        Assert.True(Game.FramesUntil(() => team.GuidTeamLeader == 20001, 300), "the leader did not change");
        Assert.Equal(0, team.GetMemberPosition(20001));
        Assert.Equal(1, team.GetMemberPosition(me));

        team.RequestQuitTeam(me);
        Assert.True(Game.FramesUntil(() => team.TeamId == -1, 300), "still in the team after leaving");
        Assert.Equal(0, team.MemberCount);

        team.RequestJoinTeam(7);
        Assert.True(Game.FramesUntil(() => team.TeamId == 7, 300), "did not join team 7");
        Assert.Equal(20003, team.GuidTeamLeader);
        Assert.Equal(2, team.MemberCount);

        team.RequestQuitTeam(me);
        Assert.True(Game.FramesUntil(() => team.TeamId == -1, 300), "still in team 7 after leaving");
    }
}
