namespace Garrevex
{
    public enum EGuaJiGameSetType
    {
        Type_WhileEquip = 0,
        Type_BlueAndMoreEquip = 1,
        Type_Diamond = 2,
        Type_Medicine = 3,
        Type_Other = 4,
        Type_AutoDropItem = 5,
        Type_AutoBuy = 6,
        Type_AutoSale = 7,
        Type_AutoTunShi = 8,
        Type_AutoReLive = 9,
    }
}
