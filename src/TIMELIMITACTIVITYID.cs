namespace Garrevex
{
    /// <summary>
    /// Ids of the time-limited activities that CG_TimeLimitActivity_Ask names in TimeLimitActivityId.
    /// </summary>
    public enum TIMELIMITACTIVITYID
    {
        // RandomShopLogic asks for the same activity with the plain id 15.
        RANDOMSHOP = 15,
    }
}
