/// <summary>
/// Logic of the "FriendUI" window (friend list); UIManager attaches it by window name.
/// </summary>
public class FriendPanel : ComponentBase
{
}
