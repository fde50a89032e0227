/// <summary>
/// Logic of the "FuLi" window (welfare); UIManager attaches it by window name.
/// </summary>
public class FuLiPanel : ComponentBase
{
}
