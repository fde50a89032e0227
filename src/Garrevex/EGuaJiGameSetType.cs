/*
 * Type_AutoDropItem holds 0 though it is listed sixth, so an unset value reads as it; the others
 * run 1 to 9.
 */
namespace Garrevex
{
    public enum EGuaJiGameSetType
    {
        Type_WhileEquip = 1,
        Type_BlueAndMoreEquip = 2,
        Type_Diamond = 3,
        Type_Medicine = 4,
        Type_Other = 5,
        Type_AutoDropItem = 0,
        Type_AutoBuy = 6,
        Type_AutoSale = 7,
        Type_AutoTunShi = 8,
        Type_AutoReLive = 9,
    }
}
