using UnityEngine;

/// <summary>
/// One day of the OPPO privilege panel's weekly sign-in: the day's reward icon and its claimed
/// ("DrawSign") and missed ("MissSign") marks, which the panel switches from the sign-in bits.
/// The reward icon is the "Item" child.
/// </summary>
public class OppoDailySignItem : ComponentBase
{
    public UIItemCtrl m_itemCtrl;
    public GameObject m_drawSign;
    public GameObject m_missSign;

    public override void Awake()
    {
        m_itemCtrl = CheckAndAddComp<UIItemCtrl>(transform.Find("Item").gameObject);
        m_drawSign = transform.Find("DrawSign").gameObject;
        m_missSign = transform.Find("MissSign").gameObject;
        m_drawSign.SetActive(false);
        m_missSign.SetActive(false);
    }
}
