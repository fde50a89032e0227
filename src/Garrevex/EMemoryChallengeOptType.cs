/*
 * Four operations 0 to 3, with Start as the default.
 */
namespace Garrevex
{
    public enum EMemoryChallengeOptType
    {
        Start = 0,
        End = 1,
        RecvRewards = 2,
        TimeOut = 3,
    }
}
