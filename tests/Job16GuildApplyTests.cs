using Garrevex;
using Xunit;

/// <summary>
/// Job 16, applying to a guild: the guild list window (opened as the guild button opens it for a
/// player without a guild) asks for all guilds; the answer to an application to a listed guild is
/// kept in the player's applications.
/// </summary>
public class Job16GuildApplyTests
{
    [Fact]
    public void TheGuildListWindowBringsTheGuildsAndAnApplyAnswerIsStored()
    {
        Game.EnterScene();
        GuildManager guild = GameManager.gameManager.GuildManager;
        UIManager.ShowUI((int)EUIID.EUID_GuildListPanel);
        // The list is kept once it arrives (GuildManager has none before).
        Program.RunFrames(60);
        Assert.Single(guild.GetGuilds());
        Assert.Equal("Oaks", guild.GuildDict[5002].GuildName);

        // The apply that a guild's chat link sends (ChatTool.OnClickLink, GuildApply).
        CG_ApplyPlayerGuild ask = new CG_ApplyPlayerGuild();
        ask.GuildId = 5002;
        NetworkSystem.Instance.SendMessage(ask);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.ApplyGuildId.Contains(5002), 300), "the apply answer was not stored");
        UIManager.CloseUI((int)EUIID.EUID_GuildListPanel);
    }
}
