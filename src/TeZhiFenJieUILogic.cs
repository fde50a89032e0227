/// <summary>
/// Logic of the "TeZhiFenJieUI" window (te zhi decompose), which UIManager binds to the prefab by name. Only the
/// binding is known from the callers; the window's own behaviour is not written yet.
/// </summary>
public class TeZhiFenJieUILogic : ComponentBase
{
}
