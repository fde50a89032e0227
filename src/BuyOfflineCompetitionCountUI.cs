/// <summary>
/// Logic of the "BuyOfflineCompetitionCountUI" window (buying offline competition counts).
/// UIManager attaches it when the window opens; nothing in the client calls into it, so it adds
/// no behaviour of its own to the window.
/// </summary>
public class BuyOfflineCompetitionCountUI : ComponentBase
{
}
