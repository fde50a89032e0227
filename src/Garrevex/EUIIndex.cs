/*
 * Two indexes, 0 and 1; EUIType gives MopUp 229, which is a different number.
 */
namespace Garrevex
{
    public enum EUIIndex
    {
        BuyDhCopySceneCountUI = 0,
        MopUp = 1,
    }
}
