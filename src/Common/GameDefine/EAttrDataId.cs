/*
 * Five attribute ids with explicit gaps: 0, 5, 6, 30 and 31.
 */
namespace Games.GlobeDefine
{
    public enum EAttrDataId
    {
        EADI_MaxHP = 0,
        EADI_PAtk = 30,
        EADI_PDef = 31,
        EADI_Hit = 5,
        EADI_Dodge = 6,
    }
}
