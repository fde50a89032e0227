using UnityEngine;
using Garrevex;

/// <summary>
/// Section of the war armour tip that shows the experience the piece is worth (Exp of its table
/// row), with a divider underneath. The tip hides it for pieces whose ExpType is -1.
/// AttributeList: 0 divider, 1 value label, 2 hidden line.
/// </summary>
public class ZhanJiaCostTips : ComponentBase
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

    public void InitZhanJiaCost(Tab_ShenWangZhanJiaEquip vTab)
    {
        m_Line.SetActive(true);
        BaseDataPanelHeight = 28;
        if (vTab == null)
        {
            return;
        }
        m_value.text = vTab.Exp.ToString();
        BaseDataPanelHeight += m_value.height;
        BaseDataPanelHeight -= 7;
        BaseDataPanelHeight += 10;
        m_Line.transform.localPosition = new Vector3(0, -BaseDataPanelHeight, 0);
        m_HideLine.transform.localPosition = new Vector3(0, -BaseDataPanelHeight, 0);
    }

    public void HideLine()
    {
        m_Line.SetActive(false);
    }
}
