/*
 * Toggles a tab button between two background sprites and keeps two copies of its caption equal,
 * so the text stays the same whichever background is shown.
 */
using System;
using UnityEngine;

public class PropTypeBtn: ComponentBase
{
   
    public UISprite m_unSelectedBg;

    public UISprite m_selectedBg;
    public UILabel m_unSelectedNameLabel;

    public UILabel m_selectedNameLabel;

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        // Slots 0 to 3 must hold the unselected background, selected background, unselected label
        // and selected label, in that order.
        AttributeList attributes = GetAttrList();
        m_unSelectedBg = attributes.m_lstGameObj[0].GetComponent<UISprite>();
        m_selectedBg = attributes.m_lstGameObj[1].GetComponent<UISprite>();
        m_unSelectedNameLabel = attributes.m_lstGameObj[2].GetComponent<UILabel>();
        m_selectedNameLabel = attributes.m_lstGameObj[3].GetComponent<UILabel>();
    }
    
    public int Index { get; set; }
    public bool Selected
    {
        // Selection is read back from the selected background's active flag, so no separate field
        // can disagree with what is shown.
        get => m_selectedBg.gameObject.activeSelf;
        set 
        { 
            m_selectedBg.gameObject.SetActive(value); 
            m_unSelectedBg.gameObject.SetActive(!value);
        }
    }
    
    public void SetNameLabel(string name)
    {
        m_unSelectedNameLabel.text = name;
        m_selectedNameLabel.text = name;
    }
}
