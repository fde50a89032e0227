/*
 * One inlay constant, FirstRightItemIndex, which is zero.
 */
namespace Games.GlobeDefine
{
    public enum EInlayConstant
    {
        FirstRightItemIndex = 0,
    }
}
