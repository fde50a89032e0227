/*
 * Reward types: join is 0, round is 1 and end is 2.
 */
namespace Garrevex
{
    public enum EMemoryRewardType
    {
        Join = 0,
        Round = 1,
        End = 2,
    }
}
