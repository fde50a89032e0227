/// <summary>
/// Logic of the "ChiJiMainUI" window (赤击: battle main view).
/// UIManager attaches it when the window opens; nothing in the client calls into it, so it adds
/// no behaviour of its own to the window.
/// </summary>
public class ChiJiMainUI : ComponentBase
{
}
