/*
 * One member, GetReward, equal to the default value 0.
 */
namespace Garrevex
{
    public enum EInestType
    {
        GetReward = 0,
    }
}
