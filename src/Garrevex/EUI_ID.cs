/*
 * Ids run 0 to 2, then UIID_ITEM_SUBMIT is at 85.
 */
namespace Garrevex
{
    public enum EUI_ID
    {
        UIID_MAIN3 = 0,
        UIID_COMMON_TALK = 1,
        UIID_DIALOG = 2,
        UIID_ITEM_SUBMIT = 85,
    }
}
