/*
 * Three interface sound ids, 0 to 2; the default is UI_BUTTON.
 */
namespace Garrevex
{
    public enum SOUND_INTERFACE
    {
        UI_BUTTON = 0,
        UI_BUTTON_CONFIRM_BTN01 = 1,
        UI_ITEM_SUXING_FENJIE = 2,
    }
}
