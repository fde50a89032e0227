/// <summary>
/// Logic of the "FirstRechargeTip" window (first-recharge hint); UIManager attaches it by window name.
/// </summary>
public class FirstRechargeTip : ComponentBase
{
}
