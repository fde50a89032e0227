/*
 * FIRST is 0, so it is also the default small level.
 */
namespace Garrevex
{
    public enum eSmallLevel
    {
        FIRST = 0,
    }
}
