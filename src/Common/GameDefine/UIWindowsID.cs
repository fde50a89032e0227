namespace Games.GlobeDefine
{
    /// <summary>
    /// Panel ids (rows of the UI info table); kept apart from the other id holders, from 5001 on, in order
    /// of first use; the rename window is the one the role window opens as UIConfig.RenovateNamePanel.
    /// </summary>
    public static class UIWindowsID
    {
        public const int UIWINDOWS_ARTIFACT = 5001;
        public const int UIWINDOWS_CHARACTERPANEL = 5002;
        public const int UIWINDOWS_POP_UP_CHANGE_MENPAI = 5003;
        public const int UIWINDOWS_SHENSHOU_ADDSELECTCOUNT = 5004;
        public const int UIWINDOWS_POP_CHANGE_NAME = UIConfig.RenovateNamePanel;
        public const int UIWINDOWS_PWS_CLOTHING_DECOMPOSE = 5006;
        public const int UIWINDOWS_WARPET_EQUIP_PANEL = 5007;
        public const int UIWINDOWS_WEAREHOUSE = 5008;
        public const int UIWINDOWS_POP_UP_WAREHOUSE_MANAGE_LOGIC = 5009;
        public const int UIWINDOWS_QUICI_EXCHANGE = 5010;
        public const int UIWINDOWS_POP_UP_PANEL_EXCHANGE_MANAGE = 5011;
        public const int UIWINDOWS_POP_UP_CHOOSE_EXCHANGE = 5012;
        public const int UIWINDOWS_POP_UP_WAREHOUSE_SELECT_REJECT = 5013;
        public const int UIWINDOWS_TEN_MINUTE_OFFLINE = 5014;
        public const int UIWINDOWS_TIANFU_ADD_POINT = 5015;
        public const int UIWINDOWS_CHANGEJOB = 5016;
    }
}
