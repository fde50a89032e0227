/*
 * One member, eVLT_VoucherLimitByTimeLimitPayTodayCount, which is also the default value 0.
 */
namespace Garrevex
{
    public enum EVipLimitType
    {
        eVLT_VoucherLimitByTimeLimitPayTodayCount = 0,
    }
}
