/// <summary>
/// Logic of the window "LadderMatchUI"; UIManager binds it to the window by name
/// when the window opens. The window's match page (AttributeList object 0) is run by
/// LadderMatchUILogic, which it starts.
/// </summary>
public class LadderUIControl : ComponentBase
{
    public override void Awake()
    {
        CheckAndAddComp<LadderMatchUILogic>(GetAttrList().m_lstGameObj[0]);
    }
}
