/// <summary>
/// Logic of the window "LadderMatchUI"; UIManager binds it to the window by name
/// when the window opens. The window's match page (AttributeList object 0) is run by
/// LadderMatchUILogic, which it starts; its title (object 1) carries the close button.
/// </summary>
public class LadderUIControl : ComponentBase
{
    public override void Awake()
    {
        CheckAndAddComp<LadderMatchUILogic>(GetAttrList().m_lstGameObj[0]);
        CheckAndAddComp<UICommonTitle>(GetAttrList().m_lstGameObj[1]).Init(Garrevex.UIInfo.LadderMatchUI);
    }
}
