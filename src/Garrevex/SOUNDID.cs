/*
 * Three sound ids, 0 to 2; default(SOUNDID) is UI_CLICK01_SOUND.
 */
namespace Garrevex
{
    public enum SOUNDID
    {
        UI_CLICK01_SOUND = 0,
        UI_CLICK_SLIDE_SOUND = 1,
        UI_CLICK03_SOUND = 2,
    }
}
