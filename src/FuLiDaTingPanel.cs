/// <summary>
/// Logic of the "FuLiDaTing" window (welfare hall); UIManager attaches it by window name.
/// </summary>
public class FuLiDaTingPanel : ComponentBase
{
}
