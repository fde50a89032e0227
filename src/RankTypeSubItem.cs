/*
 * Shows one rank type inside a category. Awake takes the two labels from the first two
 * attribute-list entries. InitItem writes the row's name and the same color string into both
 * labels. SetSelectTrue and SetSelectFalse apply that same color again, so the two states differ
 * only in whether the background object is active.
 */
using UnityEngine;

public class RankTypeSubItem : ComponentBase
{
    public UILabel m_BaseName;
    UILabel m_DefaultLabel;
    public GameObject m_Select;
    public GameObject bg;

    private Garrevex.Tab_RankBase m_Data;
    public Garrevex.Tab_RankBase ChartBaseData
    {
        get { return m_Data; }
    }
    public bool Selected
    {
        get;
        set;
    }

    public override void Awake()
    {
        m_Select = transform.Find("SelectIcon").gameObject;
        bg = transform.Find("SelectBg").gameObject;
        AttributeList attrList = GetAttrList();
        m_BaseName = attrList.m_lstGameObj[0].GetComponent<UILabel>();
        m_DefaultLabel = attrList.m_lstGameObj[1].GetComponent<UILabel>();
    }

    public void InitItem(Garrevex.Tab_RankBase vData)
    {
        m_Data = vData;
        m_BaseName.text = vData.Name;
        m_BaseName.color = Utils.GetColorByString("B8D7FF");

        m_DefaultLabel.text = vData.Name;
        m_DefaultLabel.color = Utils.GetColorByString("B8D7FF");
    }

    public void SetSelectFalse()
    {
        m_BaseName.color = Utils.GetColorByString("B8D7FF");
        m_DefaultLabel.color = Utils.GetColorByString("B8D7FF");
        bg.SetActive(false);
    }
    public void SetSelectTrue()
    {
        m_BaseName.color = Utils.GetColorByString("B8D7FF");
        m_DefaultLabel.color = Utils.GetColorByString("B8D7FF");
        bg.SetActive(true);
    }
}
