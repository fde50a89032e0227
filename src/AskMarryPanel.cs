/// <summary>
/// Logic of the "MarryAskPanel" window (情侣副本: the couple copy scene request).
/// UIManager attaches it when the window opens; nothing in the client calls into it, so it adds
/// no behaviour of its own to the window.
/// </summary>
public class AskMarryPanel : ComponentBase
{
}
