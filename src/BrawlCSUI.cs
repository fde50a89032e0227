/// <summary>
/// Logic of the "BrawlCSUI" window (战场传送: battlefield transfer).
/// UIManager attaches it when the window opens; nothing in the client calls into it, so it adds
/// no behaviour of its own to the window.
/// </summary>
public class BrawlCSUI : ComponentBase
{
}
