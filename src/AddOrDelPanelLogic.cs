/// <summary>
/// Logic of the "AddOrDelFriendPanel" window (好友: adding or removing a friend).
/// UIManager attaches it when the window opens; nothing in the client calls into it, so it adds
/// no behaviour of its own to the window.
/// </summary>
public class AddOrDelPanelLogic : ComponentBase
{
}
