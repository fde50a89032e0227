/*
 * Attribute types; Move, at 0, is the only member and the default.
 */
namespace Garrevex
{
    public enum EAttrType
    {
        Move = 0,
    }
}
