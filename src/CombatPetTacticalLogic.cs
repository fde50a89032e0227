/// <summary>
/// The tactics tab of the combat pet window.
/// </summary>
public class CombatPetTacticalLogic : ComponentBase
{
    /// <summary>Set by the item tip's unlock button before the window opens: show the lock item panel.</summary>
    public static bool ShowLockItemPanel;
}
