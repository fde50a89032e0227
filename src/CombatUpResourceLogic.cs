/// <summary>
/// The resource tab (tab 4) of the activity window; the window attaches and initialises it and
/// calls nothing else on it.
/// </summary>
public class CombatUpResourceLogic : ComponentBase
{
}
