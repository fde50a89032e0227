namespace Garrevex
{
    public enum EAchievementStatus
    {
        EAS_Acheived = 0,
        EAS_Awarded = 1,
        EAS_NotAcheived = 2,
    }
}
