/*
 * Fashion types; Skin is 0, the only member and so the default.
 */
namespace Garrevex
{
    public enum EFashionType
    {
        Skin = 0,
    }
}
