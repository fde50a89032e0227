/*
 * Arena operation codes: SyncHp is 0, StartCountTime is 1.
 */
namespace Garrevex
{
    public enum EArenaOptType
    {
        SyncHp = 0,
        StartCountTime = 1,
    }
}
