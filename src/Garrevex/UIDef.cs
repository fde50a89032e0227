namespace Garrevex
{
    /// <summary>
    /// Panel ids (rows of the UI info table); kept apart from the other id holders, from 7001 on, in order
    /// of first use.
    /// </summary>
    public static class UIDef
    {
        public const int UIShortcutBarPanel = 7001;
        public const int KaiFuPaiHang2 = 7002;
        public const int WelfarePanel = 7003;
        public const int WelfareUP = 7004;
        public const int QIYUAN_RESULT = 7005;
        public const int REALPAY_VOUCHERUSEUILOGIC = 7006;
        public const int EXCHANGE_VOUCHERUSEUILOGIC = 7007;
        public const int MISSION_DAILYMISSIONUILOGIC = 7008;
        public const int DUNGEON_BOSS_TEST_LOGIC = 7009;
    }
}
