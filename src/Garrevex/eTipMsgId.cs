namespace Garrevex
{
    /// <summary>
    /// Tip ids, passed to MessageTipManager.ShowTips as ints (the result tips of a message add the result code to the first one, so each leaves room after it).
    /// </summary>
    public static class eTipMsgId
    {
        public const int TIANFU_POINT_UNUSE_IS_ZERO = 1672200;
        public const int TIANFU_LOCK_TYPE_LIMIT = 1672201;
        public const int TIANFU_LOCK_LEVEL_LIMIT = 1672202;
        public const int TIANFU_MAX_LEVEL = 1672203;
        public const int WING_UP_LEVEL = 1673000;
        public const int WING_BREAK_RES1 = 1673010;
        public const int WING_CHANGE_SUCCESS_ITEM = 1673001;
        public const int WING_CHANGE_RSULT1 = 1673020;
    }
}
