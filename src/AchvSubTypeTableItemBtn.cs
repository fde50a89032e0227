/*
 * Holds one achievement subcategory button, whose selection state is the active state of its
 * selected background. Selecting it also changes the name label's colour.
 */
using System;
using Garrevex;
using UnityEngine;

public class AchvSubTypeTableItemBtn : ComponentBase
{
    public UISprite m_selectedBg;
    public UILabel m_selectedNameLabel;
    public GameObject m_redPoint;

    public Tab_AchievementSubClass m_as = null;

    public int MainClassId { get; set; }

    public int SubClassId { get; set; }

    public int Index { get; set; }

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        m_selectedBg = attrList.m_lstGameObj[0].GetComponent<UISprite>();
        m_selectedNameLabel = attrList.m_lstGameObj[1].GetComponent<UILabel>();
        m_redPoint = attrList.m_lstGameObj[2];
    }

    public bool Selected
    {
        // No separate flag is kept: the background's activeSelf is the single source of truth.
        get { return m_selectedBg.gameObject.activeSelf; }
        set
        {
            this.m_selectedBg.gameObject.SetActive(value);
            // Reads Selected back after SetActive, so the colour always matches the background
            // that was just set.
            string colorStr = Selected ?"7E502E" : "FFFFFF";
            this.m_selectedNameLabel.color = Utils.GetColorByString(colorStr);
        }
    }

    public void ShowRedPoint(bool isShow)
    {
        m_redPoint.SetActive(isShow);
    }

    public void SetNameLabel(string name)
    {
        m_selectedNameLabel.text = name;
    }

    public string GetNameLabelTxt()
    {
        return m_selectedNameLabel.text;
    }
}
