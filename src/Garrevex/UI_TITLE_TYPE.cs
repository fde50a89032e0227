/*
 * Holds a single enum member at 0, which default(UI_TITLE_TYPE) also yields.
 */
namespace Garrevex
{
    public enum UI_TITLE_TYPE
    {
        UI_COMMON_TITLE_CHANGE_NAME = 0,
    }
}
