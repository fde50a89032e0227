namespace Garrevex
{
    public enum ETimeType
    {
        EFixedTime = 0,
        EEveryWeek = 1,
        EEveryDay = 2,
        ETxtTips = 3,
        EDayOfWeek = 4,
        ESeverOpenedDay = 5,
    }
}
