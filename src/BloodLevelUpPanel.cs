/// <summary>
/// The blood level-up window (UIInfo.BloodLevelUpPanel).
/// </summary>
public class BloodLevelUpPanel : ComponentBase
{
    /// <summary>Set by the item tip's decompose button before the window opens: open on decomposition.</summary>
    public static bool OpenBloodFenJie;
}
