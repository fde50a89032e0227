/*
 * One member, Wish, which is also the default value 0.
 */
namespace Garrevex
{
    public enum EWindowID
    {
        Wish = 0,
    }
}
