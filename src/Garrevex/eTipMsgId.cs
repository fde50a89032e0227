namespace Garrevex
{
    /// <summary>
    /// Tip ids, passed to MessageTipManager.ShowTips as ints (the result tips of a message add the result code to the first one).
    /// </summary>
    public static class eTipMsgId
    {
        public const int TIANFU_POINT_UNUSE_IS_ZERO = 0;
        public const int TIANFU_LOCK_TYPE_LIMIT = 1;
        public const int TIANFU_LOCK_LEVEL_LIMIT = 2;
        public const int TIANFU_MAX_LEVEL = 3;
        public const int WING_UP_LEVEL = 4;
        public const int WING_BREAK_RES1 = 5;
        public const int WING_CHANGE_SUCCESS_ITEM = 6;
        public const int WING_CHANGE_RSULT1 = 7;
    }
}
