/// <summary>
/// Fixed game rules the client checks itself.
/// </summary>
public static class GameVars
{
    /// <summary>
    /// Player level from which the server-level experience bonus applies (the buff panel shows
    /// it from level 110 as well).
    /// </summary>
    public const int OpenAffectLevel = 110;

    /// <summary>
    /// Warehouse slots every player has before any are unlocked; the warehouse container starts
    /// with this many.
    /// </summary>
    public const int OpenWarKuInitLimit = 60;
}
