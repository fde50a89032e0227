/// <summary>
/// Red-point kinds of the destiny pages.
/// </summary>
public static class DestinyRedPointManager
{
    /// <summary>
    /// What a spirit fragment can do next. 1 (unlock) is reported as a bare number by
    /// DestinyUI_Spirit.IsMeetCondition; the kinds here follow it.
    /// </summary>
    public enum SpiritPageRedPointType
    {
        MingHun = 2,
        MingYuan = 3,
        Pure = 4,
    }
}
