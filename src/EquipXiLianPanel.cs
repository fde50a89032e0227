/// <summary>
/// The refine (xilian) page's state shared with its message handlers: IsClickKaiQi is set while
/// an opening request of the page waits for the server and cleared when the answer comes.
/// </summary>
public class EquipXiLianPanel : ComponentBase
{
    public static bool IsClickKaiQi;
}
