namespace Garrevex
{
    public enum ETimeType
    {
        EEveryDay = 0,
        EEveryWeek = 1,
        EFixedTime = 2,
        ETxtTips = 3,
        EDayOfWeek = 4,
        ESeverOpenedDay = 5,
    }
}
