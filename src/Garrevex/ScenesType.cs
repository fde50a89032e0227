/*
 * One scene kind, RealArena, at 0, which is also the default.
 */
namespace Garrevex
{
    public enum ScenesType
    {
        RealArena = 0,
    }
}
