/*
 * Flag button types; emOpen is 0, the only member and the default.
 */
namespace Garrevex
{
    public enum EFlagButtonType
    {
        emOpen = 0,
    }
}
