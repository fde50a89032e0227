/// <summary>
/// Flags shared by the code that runs on both sides of the game; this assembly sets IsClient when
/// the game manager starts.
/// </summary>
public class GlobalVariables
{
    private static GlobalVariables s_Instance = new GlobalVariables();

    public static GlobalVariables Instance
    {
        get { return s_Instance; }
    }

    public bool IsClient;
}
