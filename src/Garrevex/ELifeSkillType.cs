/*
 * Life skill types 0 to 14, one number each without gaps; Type_SceneBuff is the default, and
 * Type_Battlefield and Type_Battlefield2 are separate values.
 */
namespace Garrevex
{
    public enum ELifeSkillType
    {
        Type_SceneBuff = 0,
        Type_GroupPoint_ServerBox = 1,
        Type_GoldBox = 2,
        Type_Crystal = 3,
        Type_Battlefield = 4,
        Type_Battlefield2 = 5,
        Type_ProgressBattlefieldTimeLimit = 6,
        Type_ShenYuFlag = 7,
        Type_Mission_SceneGroupPoint = 8,
        Type_Mission_RandomGroupPoint = 9,
        Type_GuildBattleFlag = 10,
        Type_TuTeng = 11,
        Type_Item_CreateMonster = 12,
        Type_Teleporter = 13,
        Type_ChangeScene = 14,
    }
}
