/*
 * Shows one rank category as a tab: its name, a selection background and an arrow. The arrow is
 * rotated 0 degrees for down and 180 degrees about z for up. IninItem stores the Tab_RankType row
 * and the index. It shows the arrow only when the row's second RankIDList entry is positive, so
 * RankIDList needs at least two entries. SetSelectTrue without an argument points the arrow up.
 * The bool overload points it down whatever value is passed.
 */
using UnityEngine;
using System;

public class RankTypeItem : ComponentBase
{
    public UILabel m_TypeName;
    public GameObject m_Select;
    public GameObject bg;

    private Garrevex.Tab_RankType m_Data;
    public Garrevex.Tab_RankType ChartTypeData
    {
        get { return m_Data; }
    }

    public int Index
    {
        get;
        set;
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
        m_TypeName = attrList.m_lstGameObj[0].GetComponent<UILabel>();
    }

    public void IninItem(Garrevex.Tab_RankType vData, int nIndex)
    {
        m_Data = vData;
        m_TypeName.text = vData.Name;
        Index = nIndex;
        UpdateArrowState();
    }
    Vector3 downArrow = new Vector3(0f, 0f, 0f);
    Vector3 upArrow = new Vector3(0f, 0f, 180f);
    public void SetSelectFalse()
    {
        UpArrow();
        SetSPUnSelected();
    }
    public void SetSelectTrue()
    {
        UpArrow();
        SetSPSelected();
    }
    public void SetSelectTrue(bool b)
    {
        DownArrow();
        SetSPSelected();
    }

    private void UpdateArrowState()
    {
        m_Select.SetActive(m_Data.RankIDList[1] > 0 ? true : false);
    }

    public void DownArrow()
    {
        m_Select.transform.localEulerAngles = downArrow;
    }
    public void UpArrow()
    {
        m_Select.transform.localEulerAngles = upArrow;
    }
    public void SetSPSelected()
    {
        // The background is looked up in Awake, so these null checks only matter if the selection
        // calls run before Awake.
        if (bg == null)
        {
            return;
        }
        bg.SetActive(true);

    }
    public void SetSPUnSelected()
    {
        if (bg == null)
        {
            return;
        }
        bg.SetActive(false);
    }

}
