namespace Garrevex
{
    /// <summary>
    /// Round-trip time and clock offset to the server, both in milliseconds, kept up to date by
    /// NetworkSystem.OnPong. Local time is ServerTimeHelper.CurLocalTime, the clock the pings carry.
    /// </summary>
    public static class TimeUtility
    {
        public static long AverageRoundtripTime;
        // Server time minus local time.
        public static long RemoteTimeOffset;

        public static long GetServerMilliseconds()
        {
            return ServerTimeHelper.CurLocalTime + RemoteTimeOffset;
        }
    }
}
