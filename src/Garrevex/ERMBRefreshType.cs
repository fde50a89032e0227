/*
 * Two name sets share numbers: ERRT_Day, ERRT_Week and ERRT_Month equal DAILY, Weekly and Month,
 * and ERRT_Total is 9.
 */
namespace Garrevex
{
    public enum ERMBRefreshType
    {
        DAILY = 0,
        Weekly = 1,
        Month = 2,
        Times = 3,
        PermaRestrict_game = 4,
        UNLIMITED = 5,
        ERRT_Day = 0,
        ERRT_Week = 1,
        ERRT_Month = 2,
        ERRT_Total = 9,
        ERRT_FirstLogin = 10,
        ERRT_None = 11,
    }
}
