/// <summary>
/// Logic of the "BenYuanMainUI" window (本源系统: the origin system). It starts the window's
/// compound panel (BenYuanCompoundPanel), which does the rest itself.
/// </summary>
public class BenYuanMainUI : ComponentBase
{
    public override void Awake()
    {
        // Slot 0: the compound panel.
        CheckAndAddComp<BenYuanCompoundPanel>(GetAttrList().m_lstGameObj[0]);
    }
}
