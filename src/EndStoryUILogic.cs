/// <summary>
/// Logic of the "EndStory" window (story ending); UIManager attaches it by window name.
/// </summary>
public class EndStoryUILogic : ComponentBase
{
}
