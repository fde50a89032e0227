using UnityEngine;

/// <summary>
/// One attribute row of the change-job reward and skip dialogs: the attribute name, its value and,
/// when given, the value after the change (an arrow row); without a new value the arrow part hides.
/// Widgets from the cell's AttributeList: labels 0 name, 1 value, 2 new value; object 0 the arrow.
/// </summary>
public class ChangeJobAttrItem : ComponentBase
{
    private UILabel m_NameLabel;
    private UILabel m_ValueLabel;
    private UILabel m_NewValueLabel;
    private GameObject m_ArrowObj;

    public override void Awake()
    {
        AttributeList attrs = GetAttrList();
        if (attrs == null)
        {
            return;
        }
        m_NameLabel = attrs.m_lstLabel[0];
        m_ValueLabel = attrs.m_lstLabel[1];
        m_NewValueLabel = attrs.m_lstLabel[2];
        m_ArrowObj = attrs.m_lstGameObj[0];
    }

    public void Init(int nAttrId, string strValue, string strNewValue = null)
    {
        bool bHasNew = strNewValue != null;
        if (m_NameLabel != null)
        {
            m_NameLabel.text = UIManager.GetAttrNameById(nAttrId);
        }
        if (m_ValueLabel != null)
        {
            m_ValueLabel.text = strValue;
        }
        if (m_NewValueLabel != null)
        {
            m_NewValueLabel.text = bHasNew ? strNewValue : string.Empty;
            m_NewValueLabel.gameObject.SetActive(bHasNew);
        }
        if (m_ArrowObj != null)
        {
            m_ArrowObj.SetActive(bHasNew);
        }
    }
}
