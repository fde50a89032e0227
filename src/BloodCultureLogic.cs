/// <summary>
/// Logic of the "BloodCulture" window (血脉: blood culture). It starts the window's mix panel
/// (BloodMixPanel, the seven nodes of the player's MenPai), which does the rest itself.
/// </summary>
public class BloodCultureLogic : ComponentBase
{
    public override void Awake()
    {
        // Slot 0: the mix panel.
        CheckAndAddComp<BloodMixPanel>(GetAttrList().m_lstGameObj[0]);
        // Slot 1: the title, whose close button closes the window.
        CheckAndAddComp<UICommonTitle>(GetAttrList().m_lstGameObj[1]).Init(EUIID.EUID_BloodPactUI);
    }
}
