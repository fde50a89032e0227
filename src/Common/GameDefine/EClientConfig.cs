/*
 * Six config keys: effect counts low to high at 0 to 2, then GaiJiSkillFanWei high to low at 3 to
 * 5.
 */
namespace Games.GlobeDefine
{
    public enum EClientConfig
    {
        Param_EffectCount_Low = 0,
        Param_EffectCount_Mid = 1,
        Param_EffectCount_High = 2,
        GaiJiSkillFanWei_High = 3,
        GaiJiSkillFanWei_Middle = 4,
        GaiJiSkillFanWei_Low = 5,
    }
}
