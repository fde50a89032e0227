// Stand-in for the host's device-activation statistics (GameStatics): records the activation steps reached; kept locally, nothing is sent.
using System.Collections.Generic;

public static class GameStatics
{
    /// <summary>Step reported when the player's base data arrives after entering the game.</summary>
    public const int AD_USER_VERSION_GUIDE_STEP_GETPLAYERBASEDATA = 600;

    private static readonly List<int> s_Steps = new List<int>();

    /// <summary>The steps reported so far, in order.</summary>
    public static IList<int> Steps
    {
        get { return s_Steps.AsReadOnly(); }
    }

    public static void DeviceActivationMonitor(int step)
    {
        s_Steps.Add(step);
    }
}
