/*
 * Only big level LIAN_TI exists; it is 0, the enum's default.
 */
namespace Garrevex
{
    public enum eBigLevel
    {
        LIAN_TI = 0,
    }
}
