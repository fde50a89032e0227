/*
 * Eleven life-skill ids with explicit values 0 to 10 in declaration order,
 * LifeSkill_Item_CreateMonster at zero and LifeSkill_ShenYuFlag at ten.
 */
namespace Games.GlobeDefine
{
    public enum ELifeSkillId
    {
        LifeSkill_Item_CreateMonster = 0,
        LifeSkill_GroupPoint_ServerBox = 1,
        LifeSkill_SceneGroupPoint_Mission = 2,
        LifeSkill_RandomGroupPoint_Mission = 3,
        LifeSkill_GuildBattleFlag = 4,
        LifeSkill_GoldBox = 5,
        LifeSkill_Crystal = 6,
        LifeSkill_TuTeng = 7,
        LifeSkill_Battlefield = 8,
        LifeSkill_ProgressBattlefieldTimeLimit = 9,
        LifeSkill_ShenYuFlag = 10,
    }
}
