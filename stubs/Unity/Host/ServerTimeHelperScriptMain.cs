// Stand-in for the host project's server clock (ServerTimeHelperScriptMain): the main assembly's copy of the last ping/pong pair, which the hot-fix ServerTimeHelper hands over so host code reads the same server time.

public static class ServerTimeHelperScriptMain
{
    public static long LastPingTime { get; private set; }
    public static long LastPongTime { get; private set; }

    public static void UpdateTime(long pingTime, long pongTime)
    {
        LastPingTime = pingTime;
        LastPongTime = pongTime;
    }
}
