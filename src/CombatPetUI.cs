/// <summary>
/// Logic of the "CombatPetUI" window (combat pet).
/// UIManager attaches it when the window opens; nothing in the client calls into it. It starts the
/// window's title (AttributeList object 0), whose close button closes the window.
/// </summary>
public class CombatPetUI : ComponentBase
{
    public override void Awake()
    {
        CheckAndAddComp<UICommonTitle>(GetAttrList().m_lstGameObj[0]).Init(EUIID.EUID_WarPetUI);
    }
}
