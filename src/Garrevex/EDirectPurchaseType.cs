/*
 * Direct purchase types; only Limit_t1, at 0, is defined here.
 */
namespace Garrevex
{
    public enum EDirectPurchaseType
    {
        Limit_t1 = 0,
    }
}
