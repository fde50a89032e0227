/*
 * Achievement states in order: not reached, reached, then reward collected.
 */
namespace Garrevex
{
    public enum EAchievementStatus
    {
        EAS_NotAcheived = 0,
        EAS_Acheived = 1,
        EAS_Awarded = 2,
    }
}
