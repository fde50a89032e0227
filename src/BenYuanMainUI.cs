/// <summary>
/// Logic of the "BenYuanMainUI" window (本源系统: the origin system).
/// UIManager attaches it when the window opens; nothing in the client calls into it, so it adds
/// no behaviour of its own to the window.
/// </summary>
public class BenYuanMainUI : ComponentBase
{
}
