/*
 * ETxtTips is 6, EDayOfWeek is 5 and ESeverOpenedDay is 8, leaving 3, 4 and 7 unnamed.
 */
namespace Garrevex
{
    public enum ETimeType
    {
        EEveryDay = 0,
        EEveryWeek = 1,
        EFixedTime = 2,
        ETxtTips = 6,
        EDayOfWeek = 5,
        ESeverOpenedDay = 8,
    }
}
