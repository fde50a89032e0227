/*
 * One class, Attack, which is also the default value 0.
 */
namespace Garrevex
{
    public enum ESkillClass
    {
        Attack = 0,
    }
}
