/*
 * A name label on a UI entry, taken from the first label of its attribute list and settable by
 * callers.
 */
using UnityEngine;

public class GMItem : ComponentBase
{
    public UILabel m_NameLabel;
    public override void Awake()
    {
        m_NameLabel =  this.GetAttrList().m_lstLabel[0];

    }
    public string GMName
    {
        get { return m_NameLabel.text; }
    }
    public void InitItem(string vName)
    {
        m_NameLabel.text = vName;
    }
}
