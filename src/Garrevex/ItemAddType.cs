/*
 * Two item add types: Target is 0 and RechargeGift is 1.
 */
namespace Garrevex
{
    public enum ItemAddType
    {
        Target = 0,
        RechargeGift = 1,
    }
}
