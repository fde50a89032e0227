/*
 * Four signal levels, 1 to 4; zero, the default, names none of them.
 */
namespace Garrevex
{
    public enum SignalLevelType
    {
        Full = 1,
        Good = 2,
        Mid = 3,
        Low = 4,
    }
}
