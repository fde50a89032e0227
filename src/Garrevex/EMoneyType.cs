/*
 * Money types 0 to 7; Coin holds 0, so an unset type reads as Coin.
 */
namespace Garrevex
{
    public enum EMoneyType
    {
        Coin = 0,
        EMoneyType_Gold = 1,
        EMoneyType_Coupon = 2,
        EMoneyType_GangTie = 3,
        EMoneyType_ShengWang = 4,
        EMoneyType_MiLing = 5,
        EMT_YuanBao = 6,
        TYPE_XINFAEXP = 7,
    }
}
