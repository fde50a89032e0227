/*
 * Holds the widgets of one top-level achievement category button and lets the list controller
 * switch its look. The Selected flag only stores state: the selected background comes from
 * ShowSelectedBtn, and arrow direction and visibility are set separately, so the caller keeps
 * these in sync.
 */
using System;
using Garrevex;
using UnityEngine;

public class AchvMainTypeTableItemBtn : ComponentBase
{
    public UISprite m_unSelectedBg;
    public UISprite m_selectedBg;
    public UILabel m_unSelectedNameLabel;
    public UILabel m_selectedNameLabel;
    public UISprite m_arrow;
    public GameObject m_redPoint;

    public Tab_AchievementClass m_ac;
    public bool IsTotal { get; set; }//是否是总成就类型
    public bool IsSpringUp { get; set; }

    public int Index { get; set; }

    private bool m_selected;

    /// <summary>
    /// Storing the flag changes nothing on screen. Call ShowSelectedBtn to update the backgrounds.
    /// </summary>
    public bool Selected
    {
        get { return m_selected; }
        set
        {
            this.m_selected = value;
        }
    }

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        m_unSelectedBg = attrList.m_lstGameObj[0].GetComponent<UISprite>();
        m_selectedBg = attrList.m_lstGameObj[1].GetComponent<UISprite>();
        m_unSelectedNameLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_selectedNameLabel = attrList.m_lstGameObj[3].GetComponent<UILabel>();
        m_arrow = attrList.m_lstGameObj[4].GetComponent<UISprite>();
        m_redPoint = attrList.m_lstGameObj[5];
    }

    /// <summary>
    /// Exactly one of the two backgrounds is active after each call.
    /// </summary>
    public void ShowSelectedBtn(bool isShow)
    {
        m_selectedBg.gameObject.SetActive(isShow);
        m_unSelectedBg.gameObject.SetActive(!isShow);
    }

    public void ChangeArrowStatus(bool bTrue)
    {
        m_arrow.gameObject.SetActive(bTrue);
    }

    public void DownArrow()
    {
        // Rotation 0 and rotation 180 about the z axis flip the same sprite between its two
        // directions.
        this.m_arrow.transform.rotation = Quaternion.Euler(0,0,0);
    }

    public void UpArrow()
    {
        this.m_arrow.transform.rotation = Quaternion.Euler(0, 0, 180);
    }

    public void ShowRedPoint(bool isShow)
    {
        m_redPoint.SetActive(isShow);
    }

    /// <summary>
    /// Both labels get the text, so the name stays correct whichever background is showing.
    /// </summary>
    public void SetNameLabel(string name)
    {
        m_unSelectedNameLabel.text = name;
        m_selectedNameLabel.text = name;
    }
}
