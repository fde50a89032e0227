/*
 * One member, Caster, equal to the default value 0.
 */
namespace Garrevex
{
    public enum EObjReputionType
    {
        Caster = 0,
    }
}
