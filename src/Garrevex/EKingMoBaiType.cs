/*
 * Flower is 0 and bomb is 1, the same numbers as the first two members of EGCMoBaiSkillType.
 */
namespace Garrevex
{
    public enum EKingMoBaiType
    {
        Type_Flower = 0,
        Type_Bomb = 1,
    }
}
