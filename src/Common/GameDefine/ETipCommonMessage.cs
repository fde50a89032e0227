/*
 * Two tip message ids with fixed numbers, 2201 and 8710.
 */
namespace Games.GlobeDefine
{
    public enum ETipCommonMessage
    {
        ShowGuildCommon = 2201,
        HaveApplication = 8710,
    }
}
