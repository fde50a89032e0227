/// <summary>
/// Logic of the "TipAcRedBag" window. UIManager registers it for that window name; the window's content
/// lives on its prefab and nothing in the code talks to this class directly.
/// </summary>
public class TipAcRedBag : ComponentBase
{
}
