/// <summary>
/// Mission-wide time constants.
/// </summary>
public static class MissionGlobalDefine
{
    /// <summary>Hour of the daily reset (5 o'clock, as the time checks shift by 5 hours).</summary>
    public const int End_Time = 5;
}
