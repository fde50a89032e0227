/// <summary>
/// Tip ids that the code names.
/// </summary>
public enum MessageOfCode
{
    /// <summary>Going to the holy spirit copy scene needs a boss chosen.</summary>
    GoShengLingCopysceneNeedBoss = 0,
}
