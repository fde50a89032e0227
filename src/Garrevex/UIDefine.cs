namespace Garrevex
{
    /// <summary>
    /// Panel ids (UI info table rows) that UIManager checks by name. UI_LOGIN and UI_LOADING are the
    /// rows that PreLoadManager preloads as the login and loading panels (31 and 32); a name that
    /// matches a UIInfo panel takes its id; the rest start at 2001, in order of first use.
    /// </summary>
    public static class UIDefine
    {
        public const int UI_LOGIN = 31;
        public const int IOSOption = 2001;
        public const int NEWPLAYERGUID = 2002;
        public const int BUJIPLAYERGUID = 2003;
        public const int CREATEROLE = 2004;
        public const int SEXPANEL = 2005;
        public const int UI_QUICK_BUY = 2006;
        public const int UI_MISSION = 2007;
        public const int UI_MISSION_ITEM = 85;
        public const int UI_THREE_HOME = 2009;
        public const int UI_MY_HOME = 2010;
        public const int SigleNpcDialogUI = 2011;
        public const int ExperienceCopySelect = 2012;
        public const int MONDAYLUCKDRAWUI = 2013;
        public const int UI_ACTIVITY = UIInfo.ActivityUI;
        public const int UI_AC_BECOME_WEDDING = 2014;
        public const int UI_DESTINY = UIInfo.DestinyUI;
        public const int AutoFindWayTip = 2015;
        public const int UI_PVP_WAIT = 2016;
        public const int AutoFindWay = 2017;
        public const int NpcDialogUI = 2018;
        public const int UI_ACHIEVEMENT = 2019;
        public const int UI_COPYSCENE_INFO = 2020;
        public const int UI_FIGHT_IN_SLAY_DEMON = 2021;
        public const int UI_RED_DOT = 2022;
        public const int UI_CHAT_UNDEFINE = 2023;
        public const int UI_CHAT_REMODITY = 2024;
        public const int UI_COPYSCENE_NEW = 2025;
        public const int UI_LIMIT_FIGHT = 2026;
        public const int UI_TOAST = 2027;
        public const int TaskToast = 2028;
        public const int GuideActivityTip = 2029;
        public const int UI_DISAPPEAR_PATH = 2030;
        public const int UI_ITEM_COUNTDOWN = 2031;
        public const int UI_MAIN_PLAYER_PROPERTY = 2032;
        public const int UI_CHANGJOB_NEW = 2033;
        public const int UI_MARRY_MAIN = 2034;
        public const int CHIJI_MainUI = 2035;
        public const int UI_CURRENCYEXCHANGE = 2036;
        public const int JULING_SURVIVE = 2037;
        public const int BrawlCSUI = 2038;
        public const int UI_BRAWL = 2039;
        public const int UI_GOING_VIETNAM_WAR_PANEL = 2040;
        public const int UI_TEAM_Invite_Tip = 2041;
        public const int UI_TASK_HELP = 2042;
        public const int UI_IMPROVE = 2043;
        public const int UI_MENU = UIInfo.MenuPanel;
        public const int UI_CONFIRM = 2044;
        public const int UI_SCENE_DETAIL = 2045;
        // Closed by UIManager.OnChangeScene on every scene change, so not the main UI (UIInfo.SceneUI, 28):
        // the same-scene path there slides the main UI back in, and Obj_MainPlayer.Start finds it up.
        public const int UI_SCENE = 2049;
        public const int UI_LOADING = 32;
        public const int INPUT_INVITATION_CODE = 2046;
        public const int JuBaoPenUI = 2047;
        public const int XianShiTeMai2 = 2048;
        public const int XianShiTeMai = UIInfo.XianShiTeMaiUI;

        public enum UIDEFINE_PAGEID
        {
            // The boss window's PiaoMiao tab (WorldBossUILogic.WorldBossTabType.PiaoMiao), which its page caches as its twins do, and its bosses' class group (Class / 100).
            PIAOMIAOSHENGDIAN = 7,
        }
    }
}
