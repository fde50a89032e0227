/*
 * ZaDan operation codes; declared out of numeric order, so ZaDanFree is 2 and ZaDanReset 3.
 */
namespace Garrevex
{
    public enum ActivityZaDanOptType
    {
        ZaDanMoney = 1,
        ZaDanReset = 3,
        ZaDanFree = 2,
        ZaDanAward = 4,
    }
}
