namespace Garrevex
{
    /// <summary>
    /// Panel ids (rows of the UI info table); kept apart from the other id holders, from 6001 on, in order
    /// of first use.
    /// </summary>
    public static class UIID
    {
        public const int UI_PicturePuzzle = 6001;
        public const int UI_PLAYER_ATTR = 6002;
        public const int UI_PLAYER_ATTR_SHOE = 6003;
        public const int UI_PLAYER_ATTR_COMBAT = 6004;
        public const int UI_DIALOG_INSTRUCTIONS = 6005;
        public const int UI_EQUIP_STRENGTHEN = 6006;
        public const int UI_STAR_ATTRIBUTE = 6007;
        public const int UI_ATTRIBUTE = 6008;
        public const int UI_EXP_BLESSING = 6009;
        public const int UI_CHANGE_TITLE = 613; // the change-title sub panel, as TitlePanel loads it
        public const int UI_DEVELOPMENT = 427; // the accessories window (PeiShiUI), whose title closes 427
        public const int UI_SEVEN = 6012;
        public const int UI_ActivityTip = 6013;
    }
}
