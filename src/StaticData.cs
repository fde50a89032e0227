/// <summary>
/// Fixed kinds used by the shen bing page: the gift pack series (Tab_ContinuousGiftBags ids / 100)
/// and the refresh types of store items (Daily, Weekly, Month follow ERefreshType; 3 is a lifetime
/// limit).
/// </summary>
public static class StaticData
{
    public enum ConPurchase
    {
        Type_ShenBing = 23,
    }

    public enum StoreItemRefreshType
    {
        RT_DAILY = 0,
        RT_WEEKLY = 1,
        RT_MONTH = 2,
        RT_ALWAY = 3,
        RT_FOREVER_NUM = 4,
        RT_NOT_REFRESH = 5,
    }
}
