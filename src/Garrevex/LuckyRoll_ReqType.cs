/*
 * Gives three request kinds fixed integer codes, listed out of numeric order.
 */
namespace Garrevex
{
    public enum LuckyRoll_ReqType
    {
        DuiHuanLiBao = 0,
        XunBao = 3,
        /// <summary>
        /// Explicit values keep each code stable if members are reordered.
        /// </summary>
        FuBag = 2,
    }
}
