/// <summary>
/// Logic of the "FlyCutterUI" window (flying blade); UIManager attaches it by window name.
/// </summary>
public class FlyCutterUI : ComponentBase
{
}
