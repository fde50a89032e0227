/*
 * Five item types 0 to 4, with IT_CoinItem as the default.
 */
namespace Garrevex
{
    public enum EItemType
    {
        IT_CoinItem = 0,
        IT_CurrenciesItem = 1,
        Type_Common = 2,
        Type_RiChang = 3,
        Type_Branch = 4,
    }
}
