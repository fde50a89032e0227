/*
 * INVALID is 0, so an unset wing big level reads as invalid.
 */
namespace Garrevex
{
    public enum eWingBigLevel
    {
        INVALID = 0,
    }
}
