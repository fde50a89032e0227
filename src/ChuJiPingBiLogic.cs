/// <summary>
/// Logic of the "ChuJiPingBi" window (display shielding).
/// UIManager attaches it when the window opens; nothing in the client calls into it, so it adds
/// no behaviour of its own to the window.
/// </summary>
public class ChuJiPingBiLogic : ComponentBase
{
}
