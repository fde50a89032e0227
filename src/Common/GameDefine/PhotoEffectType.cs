/*
 * Five photo effect kinds numbered 0 to 4; Invalid_Type is 1, not 0, and LvJing_Type is the
 * default.
 */
namespace Games.GlobeDefine
{
    public enum PhotoEffectType
    {
        LvJing_Type = 0,
        Invalid_Type = 1,
        BianKuang_Type = 2,
        TeXiao_Type = 3,
        WenZi_Type = 4,
    }
}
