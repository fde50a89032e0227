/*
 * One member, Bind_Invalid, equal to the default value 0.
 */
namespace Garrevex
{
    public enum EObjBindType
    {
        Bind_Invalid = 0,
    }
}
