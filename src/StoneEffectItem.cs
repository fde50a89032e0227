using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// The set stone section of the equipment tip (EquipTipsUILogic): the active stone group's name
/// with the level it reached, and one row per attribute of the group, each adding its combat
/// power to AddCombatPower. Height is the section's height for the tip layout (28 plus 25 per
/// shown row). Widgets: "Title" (label), "Grid" whose children are the rows (name label with a
/// "Value" label below it).
/// </summary>
public class StoneEffectItem : ComponentBase
{
    private UILabel m_Title;
    private Transform m_GridTr;

    public float AddCombatPower { get; private set; }

    public int Height { get; private set; }

    public override void Awake()
    {
        Transform trans = transform.Find("Title");
        m_Title = trans != null ? trans.GetComponent<UILabel>() : null;
        m_GridTr = transform.Find("Grid");
    }

    /// <summary>The player's own equipment: the group active on the component and its level.</summary>
    public void InitStoneEffect(Tab_EquipSetStoneGroupAttr suitAttrGroup, int suitedCount, Tab_EquipSetStoneGroupAttr nextLockedAttr, int nEquipComponent)
    {
        Show(suitAttrGroup, suitedCount);
    }

    /// <summary>Another player's equipment, from the stones his shown item carries.</summary>
    public void InitOtherPlayerStoneEffect(ShowItem showItem, Tab_EquipSetStoneGroupAttr suitAttrGroup, int suitedCount, Tab_EquipSetStoneGroupAttr nextLockedAttr)
    {
        Show(suitAttrGroup, suitedCount);
    }

    private void Show(Tab_EquipSetStoneGroupAttr suitAttrGroup, int suitedCount)
    {
        AddCombatPower = 0f;
        Height = 28;
        if (suitAttrGroup == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        if (m_Title != null)
        {
            m_Title.text = suitAttrGroup.Name + "(" + suitedCount + ")";
        }
        if (m_GridTr == null)
        {
            return;
        }
        List<int> attrIds = suitAttrGroup.AttrIDList;
        List<int> attrValues = suitAttrGroup.AttrValueList;
        int nShown = 0;
        for (int i = 0; i < attrIds.Count && i < attrValues.Count && nShown < m_GridTr.childCount; i++)
        {
            if (attrIds[i] < 0)
            {
                continue;
            }
            GameObject row = m_GridTr.GetChild(nShown).gameObject;
            row.SetActive(true);
            UILabel nameLabel = row.GetComponent<UILabel>();
            if (nameLabel != null)
            {
                nameLabel.text = StrDictionary.GetClientDictionaryString(attrIds[i], Array.Empty<object>()) + "：";
            }
            Transform value = row.transform.Find("Value");
            UILabel valueLabel = value != null ? value.GetComponent<UILabel>() : null;
            if (valueLabel != null)
            {
                valueLabel.text = "+" + UIManager.GetAttrValueTxt(attrValues[i], (EPropertyType)attrIds[i], 0);
            }
            AddCombatPower += MyUtility.CalcCombatPowerByAdd(attrValues[i], attrIds[i]);
            Height += 25;
            nShown++;
        }
        for (int i = nShown; i < m_GridTr.childCount; i++)
        {
            m_GridTr.GetChild(i).gameObject.SetActive(false);
        }
    }
}
