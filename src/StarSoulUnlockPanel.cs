/// <summary>
/// Logic of the "StarsoulUnlockPanel" window (star soul unlock), which UIManager binds to the prefab by name. Only the
/// binding is known from the callers; the window's own behaviour is not written yet.
/// </summary>
public class StarSoulUnlockPanel : ComponentBase
{
}
