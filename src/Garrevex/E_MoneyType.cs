/*
 * Exposes one MONEYTYPE member as an int constant, usable without a cast.
 */
namespace Garrevex
{
    public static class E_MoneyType
    {
        public const int E_MoneyType_WorldCupCoin = (int)MONEYTYPE.MONEYTYPE_WorldCupPoint;
    }
}
