/*
 * Three reward types 0 to 2, with DailySign as the default.
 */
namespace Garrevex
{
    public enum EOppoRewardType
    {
        DailySign = 0,
        VipWeekly = 1,
        DailyLaunch = 2,
    }
}
