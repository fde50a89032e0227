/*
 * One sound id, ESD_UI_OtherSure, equal to zero.
 */
namespace Games.GlobeDefine
{
    public enum ESoundDefine
    {
        ESD_UI_OtherSure = 0,
    }
}
