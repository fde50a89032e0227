/*
 * Forwards a life-skill learn reply to LifeSkillData.Learn on the player data pool.
 */
using Garrevex;

internal class GC_LifeSkillLearn_RetHandler
{
    public static void Execute(object msg)
    {
        GC_LifeSkillLearn_Ret ret = msg as GC_LifeSkillLearn_Ret;
        if (ret == null) return;
        GameManager.gameManager.PlayerDataPool.LifeSkillData.Learn(ret);
    }
}
