using UnityEngine;

/// <summary>
/// Description section of the war armour tip (the season text) with a divider underneath.
/// AttributeList: 0 divider, 1 text label, 2 hidden line.
/// </summary>
public class ZhanJiaDescTips : ComponentBase
{
    GameObject m_Line;
    UILabel m_value;
    GameObject m_HideLine;
    AttributeList attriList;
    public int BaseDataPanelHeight { get; set; }

    public override void Awake()
    {
        attriList = GetAttrList();
        m_Line = attriList.m_lstGameObj[0];
        m_value = attriList.m_lstGameObj[1].GetComponent<UILabel>();
        m_HideLine = attriList.m_lstGameObj[2];
    }

    public void InitZhanJiaDesc(string desc)
    {
        m_Line.SetActive(true);
        m_value.text = desc ?? string.Empty;
        // Base 28 plus the label height, then the same -7 +10 offset as the other tip sections.
        BaseDataPanelHeight = 28 + m_value.height - 7 + 10;
        m_Line.transform.localPosition = new Vector3(0, -BaseDataPanelHeight, 0);
        m_HideLine.transform.localPosition = new Vector3(0, -BaseDataPanelHeight, 0);
    }

    public void HideLine()
    {
        m_Line.SetActive(false);
    }
}
