/*
 * Holds one level number, PL_MaxLevel, set to 600.
 */
namespace Garrevex
{
    public enum EPlayerLevel
    {
        PL_MaxLevel = 600,
    }
}
