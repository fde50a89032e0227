/*
 * Fourteen logic ids numbered 0 to 13 in declaration order; an int cast outside that range names
 * no member.
 */
namespace Games.GlobeDefine
{
    public enum EAnalyzeLogiceId
    {
        ID_ChangeJob = 0,
        ID_ChiBang = 1,
        ID_Combat = 2,
        ID_CommonShenQi = 3,
        ID_EquipQualityStep = 4,
        ID_EquipStar = 5,
        ID_QiangHua = 6,
        ID_RoleLevel = 7,
        ID_Section = 8,
        ID_GongJiShenBing = 9,
        ID_ShenWen = 10,
        ID_Skill = 11,
        ID_SuiCong = 12,
        ID_ZuoJi = 13,
    }
}
