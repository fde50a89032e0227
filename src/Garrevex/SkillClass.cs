/*
 * One skill class, Defence, at 0, which is also the default.
 */
namespace Garrevex
{
    public enum SkillClass
    {
        Defence = 0,
    }
}
