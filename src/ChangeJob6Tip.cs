/// <summary>
/// Logic of the "ChangeJob6Tip" window (sixth change-job tip).
/// UIManager attaches it when the window opens; nothing in the client calls into it, so it adds
/// no behaviour of its own to the window.
/// </summary>
public class ChangeJob6Tip : ComponentBase
{
}
