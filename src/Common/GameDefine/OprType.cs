/*
 * Two operation kinds: BREAK at 0, which is the default, and USE_PROP at 1.
 */
namespace Games.GlobeDefine
{
    public enum OprType
    {
        BREAK = 0,
        USE_PROP = 1,
    }
}
