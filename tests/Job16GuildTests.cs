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

/// <summary>
/// Job 16 rename (after Job16GuildTests, which reads the first name): the rename window (opened as the rename item's tip button opens it) sends the
/// typed name in CG_SetGuildName once its OK and the box's OK are clicked; the answer renames the guild.
/// </summary>
public class Job16GuildTestsRename
{
    [Fact]
    public void TheRenameWindowSendsTheTypedName()
    {
        Game.EnterScene();
        GuildManager guild = GameManager.gameManager.GuildManager;
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500062) == 1, 300), "the rename item is not in the bag");
        guild.GetCurGuildDataMsg(5001, 0);
        Assert.True(Game.FramesUntil(() => guild.CurGuild != null && guild.GuildMemberDict.ContainsKey(10001), 300), "the guild members did not arrive");

        UIManager.ShowUI(UIInfo.GuildChangeNamePanel);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.GuildChangeNamePanel), 100), "the rename window did not open");
        UnityEngine.Transform window = UIManager.GetUIByUIInfo(UIInfo.GuildChangeNamePanel).transform;
        window.Find("GameObj3").GetComponent<UIInput>().value = "Maple";
        Game.Click(window.Find("GameObj5").gameObject);
        Game.Click("MessageUIRoot/MessageBox/OKButton");
        Assert.True(Game.FramesUntil(() => guild.CurGuild.GuildName == "Maple", 300), "the typed name was not sent");
    }
}
