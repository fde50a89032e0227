/*
 * Two item show types, 0 and 1; Device is the default.
 */
namespace Garrevex
{
    public enum eItemShowTypes
    {
        Device = 0,
        ChangeJobReward = 1,
    }
}
