/// <summary>
/// Logic of the "DiamondMainPanel" window (diamond inlay main screen); UIManager attaches it by window name.
/// </summary>
public class DiamondMainPanel : ComponentBase
{
}
