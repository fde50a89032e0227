namespace Garrevex
{
    public static class E_MoneyType
    {
        public const int E_MoneyType_WorldCupCoin = 1;
    }
}
