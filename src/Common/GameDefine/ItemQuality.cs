/*
 * Two quality members: ItemQuality_Blue at 0, which is the default, and ItemQuality_Orange at 1.
 */
namespace Games.GlobeDefine
{
    public enum ItemQuality
    {
        ItemQuality_Blue = 0,
        ItemQuality_Orange = 1,
    }
}
