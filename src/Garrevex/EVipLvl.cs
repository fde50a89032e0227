/*
 * One member, Lvl_1, whose value is 0 and not 1.
 */
namespace Garrevex
{
    public enum EVipLvl
    {
        Lvl_1 = 0,
    }
}
