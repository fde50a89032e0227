/// <summary>
/// Logic of the "BenYuanSellUI" window (本源回收: origin item recycling).
/// UIManager attaches it when the window opens; nothing in the client calls into it, so it adds
/// no behaviour of its own to the window.
/// </summary>
public class BenYuanSellUI : ComponentBase
{
}
