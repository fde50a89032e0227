/*
 * Two types: special is 0 and limit by time is 1.
 */
namespace Garrevex
{
    public enum EVoucherUsedType
    {
        eVUT_Special = 0,
        eVUT_VoucherLimitByTime = 1,
    }
}
