/*
 * Three operations zero to two: wear, unwear, level.
 */
namespace Games.GlobeDefine
{
    public enum ESMDTeZhiOptType
    {
        WELTATROTeZhiOT_Wear = 0,
        WELTATROTeZhiOT_Unwear = 1,
        WELTATROTeZhiOT_Level = 2,
    }
}
