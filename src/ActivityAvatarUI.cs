/// <summary>
/// Logic of the "ActivityAvatarUI" window (领取幻影面板: claiming an activity avatar).
/// UIManager attaches it when the window opens; nothing in the client calls into it, so it adds
/// no behaviour of its own to the window.
/// </summary>
public class ActivityAvatarUI : ComponentBase
{
}
