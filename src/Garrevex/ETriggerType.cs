/*
 * Trigger types 0 to 8; ESeverOpenedDay is 7 here but 8 in ETimeType, so a cast from one enum to
 * the other does not keep that name.
 */
namespace Garrevex
{
    public enum ETriggerType
    {
        EEveryDay = 0,
        EEveryWeek = 1,
        EFixedTime = 2,
        EServerOpenTime = 3,
        EIntervalMinutes = 4,
        EFixedTimeByDay = 5,
        EFixedTimeByMin = 6,
        ESeverOpenedDay = 7,
        EFixedEndTime = 8,
    }
}
