/*
 * One show animation, Fade, with value zero.
 */
namespace Games.GlobeDefine
{
    public enum EUIShowAnimation
    {
        Fade = 0,
    }
}
