/*
 * One member, UIOpenTab, which is also the default value 0.
 */
namespace Garrevex
{
    public enum ESoundID
    {
        UIOpenTab = 0,
    }
}
