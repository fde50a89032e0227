/// <summary>
/// Logic of the "ChickenLittleEndRankUI" window (chicken little end ranking).
/// UIManager attaches it when the window opens; nothing in the client calls into it, so it adds
/// no behaviour of its own to the window.
/// </summary>
public class ChickenLittleEndRankPanel : ComponentBase
{
}
