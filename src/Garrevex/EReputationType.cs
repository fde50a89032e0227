/*
 * One member, FriendlyUnits, which is also the default value 0.
 */
namespace Garrevex
{
    public enum EReputationType
    {
        FriendlyUnits = 0,
    }
}
