/*
 * One member, UNKNOWN_ATTRIBUTE_ID_SHOW_TYPE_4, valued 0 and so also the default.
 */
namespace Games.GlobeDefine
{
    public enum ITEM_UNKNOWN_ATTRIBUTE_ID
    {
        UNKNOWN_ATTRIBUTE_ID_SHOW_TYPE_4 = 0,
    }
}
