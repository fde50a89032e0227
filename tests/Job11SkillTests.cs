using Garrevex;
using Xunit;

public class Job11SkillTests
{
    private const int SkillId = 1001;

    /// <summary>
    /// The skill list and a running cooldown (the skill's CDTimeId in SkillEx) arrive on entering
    /// the scene; the level-up request is the one the skill panel sends (no panel in src/ sends it,
    /// so the test sends it as that panel would).
    /// </summary>
    [Fact]
    public void SkillListAndCooldownArriveAndLevelUpAppliesTheServersLevel()
    {
        Game.EnterScene();
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        Assert.True(Game.FramesUntil(() => player.OwnSkillInfo[0].SkillId == SkillId, 200), "the skill list did not arrive");
        Assert.Equal(1, player.OwnSkillInfo[0].SkillLevel);
        Assert.True(Game.FramesUntil(() => player.OwnSkillInfo[0].CDTime > 0, 200), "the skill's running cooldown did not arrive");

        CG_UpgradeSkillLevel_Ask ask = new CG_UpgradeSkillLevel_Ask();
        ask.SkillId = SkillId;
        NetworkSystem.Instance.SendMessage(ask);
        Assert.True(Game.FramesUntil(() => player.OwnSkillInfo[0].SkillLevel == 2, 200), "the new skill level was not applied");
    }

    /// <summary>
    /// A refused level-up (-1) changes nothing; a level for a skill not yet learned lands in the
    /// first free slot after the learned ones.
    /// </summary>
    [Fact]
    public void RefusedLevelUpChangesNothingAndANewSkillTakesTheNextFreeSlot()
    {
        Game.EnterScene();
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        Assert.True(Game.FramesUntil(() => player.OwnSkillInfo[0].SkillId == SkillId, 200), "the skill list did not arrive");
        int level = player.OwnSkillInfo[0].SkillLevel;

        GC_UpgradeSkillLevel_RetHandler.Execute(Upgrade(SkillId, -1));
        Assert.Equal(level, player.OwnSkillInfo[0].SkillLevel);

        GC_UpgradeSkillLevel_RetHandler.Execute(Upgrade(2002, 1));
        Assert.Equal(2002, player.OwnSkillInfo[1].SkillId);
        Assert.Equal(1, player.OwnSkillInfo[1].SkillLevel);
    }

    private static GC_UpgradeSkillLevel_Ret Upgrade(int skillId, int ret)
    {
        GC_UpgradeSkillLevel_Ret msg = new GC_UpgradeSkillLevel_Ret();
        msg.SkillId = skillId;
        msg.Ret = ret;
        return msg;
    }
}
