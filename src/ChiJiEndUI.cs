/// <summary>
/// Logic of the "ChiJiEndUI" window (赤击: end of the battle; the result is in ChiJiData).
/// UIManager attaches it when the window opens; nothing in the client calls into it, so it adds
/// no behaviour of its own to the window.
/// </summary>
public class ChiJiEndUI : ComponentBase
{
}
