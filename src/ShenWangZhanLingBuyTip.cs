/// <summary>
/// Logic of the "ShenWangZhanLingBuyTip" window (battle pass purchase, UI 632), which UIManager binds to the prefab by name. Only the
/// binding is known from the callers; the window's own behaviour is not written yet.
/// </summary>
public class ShenWangZhanLingBuyTip : ComponentBase
{
}
