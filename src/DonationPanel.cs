/// <summary>
/// Logic of the "DonationPanel" window (guild donation); UIManager attaches it by window name.
/// </summary>
public class DonationPanel : ComponentBase
{
}
