namespace Garrevex
{
    /// <summary>
    /// Panel ids (rows of the UI info table); kept apart from the other id holders, from 10001 on, in order
    /// of first use.
    /// </summary>
    public static class UiId
    {
        public const int BOSS_MAIN_UI = 10001;
        public const int ZUANSHI_INVEST_UI = 10002;
        public const int BUY_YUAN_ALL_UI = 10003;
        public const int HUOBI_UI = 10004;
        public const int ONLINE_SHOP_MALL = 10005;
        public const int CURVEZONE_UI = 10006;
    }
}
