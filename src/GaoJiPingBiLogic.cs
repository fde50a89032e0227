/// <summary>
/// Logic of the "GaojiPingBi" window (advanced display-shielding settings); UIManager attaches it by window name.
/// </summary>
public class GaoJiPingBiLogic : ComponentBase
{
}
