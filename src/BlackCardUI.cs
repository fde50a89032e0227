/// <summary>
/// Logic of the "BlackCardUI" window (black card).
/// UIManager attaches it when the window opens; nothing in the client calls into it, so it adds
/// no behaviour of its own to the window.
/// </summary>
public class BlackCardUI : ComponentBase
{
}
