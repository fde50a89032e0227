/*
 * Gives local names to window ids from EUIID and UIInfo; each constant copies its value at compile
 * time.
 */
namespace Garrevex
{
    public static class eUIID
    {
        public const int MainPersonProperty = EUIID.UI_RoleCheck;
        public const int AchvTips = UIInfo.AchievementNotifyRoot;
        public const int JieYuanMainUI = EUIID.EUID_JieYuanUI;
        public const int Override_Guide_Dialog = UIInfo.GuidePanel;
    }
}
