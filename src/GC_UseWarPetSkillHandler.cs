using Garrevex;

/// <summary>
/// 战灵技能释放：冷却结束时间
/// </summary>
public class GC_UseWarPetSkillHandler
{
    public static void Execute(object msg)
    {
        GC_UseWarPetSkill vMsg = msg as GC_UseWarPetSkill;
        if (vMsg == null)
        {
            return;
        }
        // The skill bar draws the cooldown as (CDTime - now) over CDTimeDiff and clears the
        // cooling flag itself when it runs out.
        WarPetData warPetData = GameManager.gameManager.PlayerDataPool.WarPetData;
        warPetData.CDTime = vMsg.SkillCdEndTime;
        warPetData.CDTimeDiff = vMsg.SkillCdEndTime - ServerTimeHelper.CurServerTime;
        warPetData.WarpetSkillCding = warPetData.CDTimeDiff > 0;
    }
}
