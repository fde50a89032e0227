namespace Garrevex
{
    public enum ActivityZaDanOptType
    {
        ZaDanMoney = 0,
        ZaDanReset = 1,
        ZaDanFree = 2,
        ZaDanAward = 3,
    }
}
