/*
 * Values 0 and 1 name two item show types, listed in that order.
 */
namespace Garrevex
{
    public enum EBitNumOfItemShowType
    {
        EBit_XianShiQiangGouItem = 0,
        EBit_ContinuousGiftBags = 1,
    }
}
