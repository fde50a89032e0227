using System.Linq;
using Garrevex;
using Xunit;

/// <summary>
/// Job 16, applying to a guild: the guild list window (opened as the guild button opens it for a
/// player without a guild) asks for all guilds; a guild's recruiting line shows in the main UI's
/// chat with an apply link, whose click applies, and the answer is kept in the player's applications.
/// </summary>
public class Job16GuildApplyTests
{
    [Fact]
    public void TheGuildListWindowBringsTheGuildsAndAnApplyAnswerIsStored()
    {
        Game.EnterScene();
        GuildManager guild = GameManager.gameManager.GuildManager;
        UIManager.ShowUI((int)EUIID.EUID_GuildListPanel);
        // The answers: the list (kept in GuildManager, which has none before), the guild function
        // open (FunctionEnum.Guild, which the link checks), then a guild's recruiting line whose link (EChatUrlType.GuildApply, guild 5002) shows in the main UI's chat.
        UILabel link = null;
        Assert.True(Game.FramesUntil(() => (link = Game.Start().GetComponentsInChildren<UILabel>().FirstOrDefault(l => l.text.Contains("[url=17_5002]"))) != null, 300), "the recruiting line does not show");
        Assert.Equal(2, guild.GetGuilds().Count);
        Assert.Equal("Oaks", guild.GuildDict[5002].GuildName);

        // A click on the link applies (ChatTool.OnClickLink).
        Game.Click(link.gameObject);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.ApplyGuildId.Contains(5002), 300), "the apply answer was not stored");
        UIManager.CloseUI((int)EUIID.EUID_GuildListPanel);
    }
}
