/*
 * Two event item types: script id zero, text one.
 */
namespace Games.GlobeDefine
{
    public enum ENUM_EVENT_ITEM_TYPE
    {
        EVENT_ITEM_TYPE_SCRIPT_ID = 0,
        EVENT_ITEM_TYPE_TEXT = 1,
    }
}
