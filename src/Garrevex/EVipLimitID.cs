/*
 * Three limit ids 0 to 2, with WIshExp as the default.
 */
namespace Garrevex
{
    public enum EVipLimitID
    {
        WIshExp = 0,
        WishMoney = 1,
        WishFreeExp = 2,
    }
}
