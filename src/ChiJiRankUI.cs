/// <summary>
/// Logic of the "ChiJiRankUI" window (赤击: battle ranking).
/// UIManager attaches it when the window opens; nothing in the client calls into it, so it adds
/// no behaviour of its own to the window.
/// </summary>
public class ChiJiRankUI : ComponentBase
{
}
