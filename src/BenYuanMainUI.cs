using Garrevex;

/// <summary>
/// Logic of the "BenYuanMainUI" window (本源系统: the origin system). It starts the window's
/// compound panel (BenYuanCompoundPanel), which does the rest itself.
/// </summary>
public class BenYuanMainUI : ComponentBase
{
    public override void Awake()
    {
        // Slot 0: the compound panel, listing the ben yuan compound types (ids 8xx: BenYuanData.CanCompoundBenYuan
        // takes only recipes whose Type / 100 is 8).
        CheckAndAddComp<BenYuanCompoundPanel>(GetAttrList().m_lstGameObj[0]).Init(DataInstance<Tab_ItemCompoundType>.Instance.ListData.FindAll(t => t.ID / 100 == 8));
        // Slot 1: the title, whose close button closes the window.
        CheckAndAddComp<UICommonTitle>(GetAttrList().m_lstGameObj[1]).Init(EUIID.EUID_BenYuanUI);
    }
}
