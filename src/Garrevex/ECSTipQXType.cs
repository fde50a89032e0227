/*
 * Tip kinds: Type_Build is 0 and the default, Type_Boss is 1.
 */
namespace Garrevex
{
    public enum ECSTipQXType
    {
        Type_Build = 0,
        Type_Boss = 1,
    }
}
