/// <summary>
/// Logic of the "DiJieYinYuan" window (marriage bond); UIManager attaches it by window name.
/// </summary>
public class DiJieYinYuan : ComponentBase
{
}
