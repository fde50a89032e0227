/*
 * Fills one skill row of a tips list with icon, name and description, and reports the row's height
 * for the parent list to sum. Awake caches the widgets, so it must run before Init, InitTalent or
 * HideLine.
 */
using UnityEngine;
using Games.Item;
using Garrevex;
using Games.GlobeDefine;
using Games.LogicObj;
public class SkillListTipsItem : ComponentBase
{
    UISprite m_Icon;
    UILabel m_NameLab;
    UILabel m_DescLab;
    public UISprite m_bg;
    GameObject m_Line;
    AttributeList m_AttriList;
    
    /// <summary>
    /// Row height in UI units, valid only after Init or InitTalent.
    /// </summary>
    public int m_Height;
    public override void Awake()
    {
        m_AttriList = GetAttrList();
        m_Icon = m_AttriList.m_lstSprite[0];
        m_NameLab = m_AttriList.m_lstLabel[0];
        m_DescLab = m_AttriList.m_lstLabel[1];
        m_Line = m_AttriList.m_lstGameObj[0];
        m_bg = m_AttriList.m_lstSprite[1];
    }

    public void Init(Tab_PassiveSkillBase vPassiveSkillTab)
    {
        m_Height = 128;
        UIManager.SetSkillIcon(m_Icon, vPassiveSkillTab.Icon);
        m_NameLab.text = vPassiveSkillTab.Name;
        m_DescLab.text = StrDictionary.GetClientDictionaryString(vPassiveSkillTab.SkillDescId);
        // Base 128 assumes a one-line description of height 28, so a description label of 56
        // yields 156; the label height is read after its text is set.
        m_Height = m_Height + (m_DescLab.height - 28);
    }
    public void InitTalent(Tab_WarPetTalent vTalentSkillTab)
    {
        m_Height = 128;
        m_Icon.spriteName = vTalentSkillTab.Icon;
        m_NameLab.text = vTalentSkillTab.Name;
        m_DescLab.text = StrDictionary.GetClientDictionaryString(vTalentSkillTab.SkillDesc);
        m_Height = m_Height + (m_DescLab.height-28);
    }

    public void HideLine()
    {
        m_Line.SetActive(false);
    }
}
