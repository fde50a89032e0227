/*
 * Three sound ids, 0 to 2; an unset value reads as UI_OPEN.
 */
namespace Garrevex
{
    public enum SOUND_ID
    {
        UI_OPEN = 0,
        CLICK = 1,
        UI_COMMON_BLESSING = 2,
    }
}
