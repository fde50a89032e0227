/// <summary>
/// Logic of the "TaiGuYiBaoMainUI" window (tai gu yi bao), which UIManager binds to the prefab by name. Only the
/// binding is known from the callers; the window's own behaviour is not written yet.
/// </summary>
public class TaiGuYiBaoUILogic : ComponentBase
{
}
