/*
 * Activity bonus kinds; WishExp is 0 and so the enum's default.
 */
namespace Garrevex
{
    public enum EActivityBonus
    {
        WishExp = 0,
    }
}
