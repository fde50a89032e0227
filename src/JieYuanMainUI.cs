/// <summary>
/// Logic of the window "JieYuanMainUI"; UIManager binds it to the window by name
/// when the window opens. Nothing in the code calls into it. It starts the window's title
/// (AttributeList object 0), whose close button closes the window, and the level-up page
/// (JieYuanLevelUpUI, object 1), whose own close button closes this window (eUIID.JieYuanMainUI).
/// </summary>
public class JieYuanMainUI : ComponentBase
{
    public override void Awake()
    {
        CheckAndAddComp<UICommonTitle>(GetAttrList().m_lstGameObj[0]).Init(EUIID.EUID_JieYuanUI);
        CheckAndAddComp<JieYuanLevelUpUI>(GetAttrList().m_lstGameObj[1]);
    }
}
