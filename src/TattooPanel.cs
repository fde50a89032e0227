/// <summary>
/// Logic of the "TattooUI" window (tattoos), which UIManager binds to the prefab by name. Only the
/// binding is known from the callers; the window's own behaviour is not written yet.
/// </summary>
public class TattooPanel : ComponentBase
{
}
