/*
 * Career types; LanShi, at 0, is the only member and the default.
 */
namespace Garrevex
{
    public enum ECareerType
    {
        LanShi = 0,
    }
}
