/*
 * Three skill types 0 to 2, and the combined one takes 2.
 */
namespace Garrevex
{
    public enum EGCMoBaiSkillType
    {
        Type_Add_Flower = 0,
        Type_Add_Bomb = 1,
        Type_Add_FlowerBomb = 2,
    }
}
