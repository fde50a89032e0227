/// <summary>
/// Logic of the "DrawUIRoot" window (draw); UIManager attaches it by window name.
/// </summary>
public class DrawUILogic : ComponentBase
{
}
