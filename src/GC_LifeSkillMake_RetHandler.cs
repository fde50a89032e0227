/*
 * Forwards a life-skill make reply to LifeSkillData.Make on the player data pool.
 */
using Garrevex;

internal class GC_LifeSkillMake_RetHandler
{
    public static void Execute(object msg)
    {
        GC_LifeSkillMake_Ret ret = msg as GC_LifeSkillMake_Ret;
        if (ret == null) return;
        GameManager.gameManager.PlayerDataPool.LifeSkillData.Make(ret);
    }
}
