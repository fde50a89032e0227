using System.Linq;
using Garrevex;
using Xunit;

/// <summary>
/// Job 16, applying to a guild: the guild list window (opened by the function menu's guild entry for a
/// player without a guild: put out of Pines first, joined again after) asks for all guilds; a guild's recruiting line shows in the main UI's
/// chat with an apply link, whose click applies, and the answer is kept in the player's applications.
/// </summary>
public class Job16GuildApplyTests
{
    [Fact]
    public void TheGuildListWindowBringsTheGuildsAndAnApplyAnswerIsStored()
    {
        Game.EnterScene();
        GuildManager guild = GameManager.gameManager.GuildManager;
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        // Put out of Pines first (the chat line "putout"), so that the player has no guild.
        Assert.True(Game.FramesUntil(() => player.GuildId == 5001, 300), "the player's guild did not arrive");
        Game.ChatLine("putout", Game.WorldChannel);
        Assert.True(Game.FramesUntil(() => player.GuildId == -1, 300), "the player was not put out");

        // The function menu's guild entry opens the guild list for a player without a guild.
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_Guild).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_GuildListPanel), 100), "the guild entry did not open the guild list");
        // The answers: the list (kept in GuildManager, which has none before), the guild function
        // open (FunctionEnum.Guild, which the link checks), then a guild's recruiting line whose link (EChatUrlType.GuildApply, guild 5002) shows in the main UI's chat.
        UILabel link = null;
        Assert.True(Game.FramesUntil(() => (link = Game.Start().GetComponentsInChildren<UILabel>().FirstOrDefault(l => l.text.Contains("[url=17_5002]"))) != null, 300), "the recruiting line does not show");
        Assert.Equal(2, guild.GetGuilds().Count);
        Assert.Equal("Oaks", guild.GuildDict[5002].GuildName);

        // A click on the link applies (ChatTool.OnClickLink).
        Game.Click(link.gameObject);
        Assert.True(Game.FramesUntil(() => player.ApplyGuildId.Contains(5002), 300), "the apply answer was not stored");
        UIManager.CloseUI(EUIID.EUID_GuildListPanel);
        Job28FunctionOpenTests.CloseMenu();
        // Back in Pines, as the later guild tests find the player.
        guild.SendAgreeJoinGuildMsg(5001, 10001, true);
        Assert.True(Game.FramesUntil(() => player.GuildId == 5001, 300), "the player did not join Pines again");
    }
}
