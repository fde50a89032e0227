// Stand-in for the host project's chat input (ChatUIInput): the NGUI input field of the chat windows.
public class ChatUIInput : UIInput
{
}
