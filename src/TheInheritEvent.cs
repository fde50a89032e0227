using System;

/// <summary>
/// Hooks of the inherit (传承) function: GetMovState tells whether the function is open, which
/// TheInheritUI.CheckPlayMov asks before playing the function's story.
/// </summary>
public static class TheInheritEvent
{
    public static Func<bool> GetMovState;
}
