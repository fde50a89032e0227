using Garrevex;
using Xunit;

/// <summary>
/// Job 16: entering tells the player's guild; the guild button (MenuUILogic) asks GuildManager for
/// the guild's members, which come in two stages; agreeing an applicant adds the member.
/// </summary>
public class Job16GuildTests
{
    [Fact]
    public void GuildInfoMembersAndAgreeingAnApplicant()
    {
        Game.EnterScene();
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        GuildManager guild = GameManager.gameManager.GuildManager;
        Assert.True(Game.FramesUntil(() => player.GuildId == 5001, 300), "the player's guild did not arrive");

        guild.GetCurGuildDataMsg(player.GuildId, 0);
        Assert.True(Game.FramesUntil(() => guild.CurGuild != null && guild.GuildMemberDict.ContainsKey(10001), 300), "the guild members did not arrive");
        Assert.Equal("Pines", guild.CurGuild.GuildName);
        Assert.Equal("Pines", player.GuildName);
        Assert.Equal(1, player.GuildPosition);
        Assert.Single(guild.CurGuild.GuildMemberDataList);

        guild.SendAgreeJoinGuildMsg(5001, 20001, true);
        Assert.True(Game.FramesUntil(() => guild.GuildMemberDict.ContainsKey(20001), 300), "the agreed applicant is not a member");
        Assert.Equal("Liu", guild.GetGuildMemberData(20001).CharName);
        Assert.Equal(2, guild.CurGuild.GuildMemberDataList.Count);
    }
}
