/*
 * Four item show positions, valued 0 to 3, all named for QiYuan views.
 */
namespace Garrevex
{
    public enum ItemShowPosType
    {
        QiYuanBag = 0,
        QiYuanBagNormal = 1,
        QiYuanBagRune = 2,
        QiYuanResult = 3,
    }
}
