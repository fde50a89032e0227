/*
 * Six red-point kinds, 0 to 5, with All as the last.
 */
namespace Garrevex
{
    public enum SoulPowerRedPointType
    {
        JieUp = 0,
        Normal = 1,
        Lock = 2,
        LevelUp = 3,
        UnLock = 4,
        All = 5,
    }
}
