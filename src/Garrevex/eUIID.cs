namespace Garrevex
{
    public static class eUIID
    {
        public const int MainPersonProperty = 1;
        public const int AchvTips = 2;
        public const int JieYuanMainUI = EUIID.EUID_JieYuanUI;
        public const int Override_Guide_Dialog = 4;
    }
}
