using Garrevex;
using Xunit;

public class Job10EquipGrowthTests
{
    private const int Weapon = 0;

    /// <summary>
    /// Strengthen: the request of the strengthen panel (no panel in src/ sends it, so the test
    /// sends it as that panel would); the server's result lands in the slot's level and exp.
    /// </summary>
    [Fact]
    public void StrengthenResultSetsTheSlotsLevelAndExp()
    {
        Game.EnterScene();
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        Assert.True(Game.FramesUntil(() => player.EquipStrengthenLvl.Count > Weapon, 200), "no strengthen levels from the server");

        CG_StrengthenEquipQH_Ask ask = new CG_StrengthenEquipQH_Ask();
        ask.EquipComponent = Weapon;
        NetworkSystem.Instance.SendMessage(ask);
        Assert.True(Game.FramesUntil(() => player.EquipStrengthenLvl[Weapon] == 1, 200), "the strengthen result was not applied");
        Assert.Equal(30, player.EquipStrengthenExp[Weapon]);
    }

    /// <summary>
    /// Result codes other than success: a failure (1) leaves the slot as it was, "no change" (3)
    /// still stores the level and exp the server sends.
    /// </summary>
    [Fact]
    public void StrengthenFailureKeepsTheSlotAndNoChangeStoresTheServersValues()
    {
        Game.EnterScene();
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        Assert.True(Game.FramesUntil(() => player.EquipStrengthenLvl.Count > Ring, 200), "no strengthen levels from the server");
        int level = player.EquipStrengthenLvl[Ring];

        GCStrengthenEquipQH.Execute(Result((int)PLAYER_STRENGTHEN_RESULT.STRENGTHEN_RESULT_FAILD, level + 5, 99));
        Assert.Equal(level, player.EquipStrengthenLvl[Ring]);

        GCStrengthenEquipQH.Execute(Result((int)PLAYER_STRENGTHEN_RESULT.STRENGTHEN_RESULT_FAILD_NOCHANGE, level + 2, 7));
        Assert.Equal(level + 2, player.EquipStrengthenLvl[Ring]);
        Assert.Equal(7, player.EquipStrengthenExp[Ring]);
    }

    private const int Ring = 3;

    private static GC_StrengthenEquipQH_Ret Result(int result, int level, int exp)
    {
        GC_StrengthenEquipQH_Ret ret = new GC_StrengthenEquipQH_Ret();
        ret.Result = result;
        ret.EquipComponent = Ring;
        ret.EquipLvl = level;
        ret.EquipExp = exp;
        return ret;
    }
}
