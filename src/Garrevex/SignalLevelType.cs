namespace Garrevex
{
    public enum SignalLevelType
    {
        Full = 0,
        Good = 1,
        Mid = 2,
        Low = 3,
    }
}
