public enum SOUNDTYPE
{
    COMMON_OP = 0,
    ST_UI_BUTTON_PREV_PAGE = 1,
}
