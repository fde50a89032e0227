namespace Garrevex
{
    public enum eTipMsgId
    {
        TIANFU_POINT_UNUSE_IS_ZERO = 0,
        TIANFU_LOCK_TYPE_LIMIT = 1,
        TIANFU_LOCK_LEVEL_LIMIT = 2,
        TIANFU_MAX_LEVEL = 3,
        WING_UP_LEVEL = 4,
        WING_BREAK_RES1 = 5,
        WING_CHANGE_SUCCESS_ITEM = 6,
        WING_CHANGE_RSULT1 = 7,
    }
}
