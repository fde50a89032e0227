using System;
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// The shen zhuang sections of the equipment tip (EquipTipsUILogic): the rolled shen zhuang
/// attributes of an item (each ArtifactAttrList entry holds the value above 10000 and the
/// attribute id in its low three digits), the random-attribute hint of an item not rolled yet, or
/// the strengthen attributes of the slot the item is worn in (Tab_ShenZhuangLevelUp row
/// component * 1000 + level). Each shown row adds its combat power to BaseCombatPower;
/// ShenZhuangAttrHeight is the section's height for the tip layout (28 plus 25 per row).
/// Widgets: "Grid" whose children are the rows (name label with a "Value" label below it), and
/// "RandomTip".
/// </summary>
public class ShenZhuangAttrTip : ComponentBase
{
    private Transform m_GridTr;
    private GameObject m_RandomTip;
    private int m_nShown;

    public int ShenZhuangAttrHeight { get; set; }

    public float BaseCombatPower { get; private set; }

    public override void Awake()
    {
        m_GridTr = transform.Find("Grid");
        Transform trans = transform.Find("RandomTip");
        m_RandomTip = trans != null ? trans.gameObject : null;
    }

    public void InitShenZhuangAttr(CItem vEquip)
    {
        Begin(false);
        if (vEquip != null && vEquip.ArtifactAttrList != null)
        {
            List<int> attrs = vEquip.ArtifactAttrList;
            for (int i = 0; i < attrs.Count; i++)
            {
                AddRow(attrs[i] % 1000, attrs[i] / 10000);
            }
        }
        End();
    }

    /// <summary>An item whose attributes are not rolled yet shows the hint that they are random.</summary>
    public void InitRandomShenZhuangAttr(CItem vEquip)
    {
        Begin(true);
        ShenZhuangAttrHeight += 25;
        End();
    }

    public void InitShenZhuangStrengthenAttr(CItem vEquip)
    {
        Begin(false);
        Tab_ShenZhuangLevelUp levelTab = GetStrengthenTab(vEquip);
        if (levelTab != null)
        {
            for (int i = 0; i < levelTab.AttrIDList.Count && i < levelTab.AttrValueList.Count; i++)
            {
                AddRow(levelTab.AttrIDList[i], levelTab.AttrValueList[i]);
            }
        }
        gameObject.SetActive(m_nShown > 0);
        End();
    }

    private static Tab_ShenZhuangLevelUp GetStrengthenTab(CItem vEquip)
    {
        if (vEquip == null)
        {
            return null;
        }
        Tab_EquipAttr equip = DataInstance<Tab_EquipAttr>.Instance.GetDataById(vEquip.ItemId);
        if (equip == null || !equip.IsShenZhuang)
        {
            return null;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        int nPoint = playerData.EquipPack.GetEquipComponetByGuId(vEquip.ItemGuid);
        List<int> levels = playerData.ShenZhuangData.ShenZhuangLevel;
        if (nPoint < 0 || nPoint >= levels.Count || levels[nPoint] <= 0)
        {
            return null;
        }
        return DataInstance<Tab_ShenZhuangLevelUp>.Instance.GetDataById(equip.Component * 1000 + levels[nPoint]);
    }

    private void Begin(bool bRandom)
    {
        BaseCombatPower = 0f;
        ShenZhuangAttrHeight = 28;
        m_nShown = 0;
        UIChecker.SetActive(m_RandomTip, bRandom);
    }

    private void AddRow(int nAttrId, int nValue)
    {
        if (m_GridTr == null || nAttrId < 0 || m_nShown >= m_GridTr.childCount)
        {
            return;
        }
        GameObject row = m_GridTr.GetChild(m_nShown).gameObject;
        row.SetActive(true);
        UILabel nameLabel = row.GetComponent<UILabel>();
        if (nameLabel != null)
        {
            nameLabel.text = StrDictionary.GetClientDictionaryString(nAttrId, Array.Empty<object>()) + "：";
        }
        Transform value = row.transform.Find("Value");
        UILabel valueLabel = value != null ? value.GetComponent<UILabel>() : null;
        if (valueLabel != null)
        {
            valueLabel.text = "+" + UIManager.GetAttrValueTxt(nValue, (EPropertyType)nAttrId, 0);
        }
        BaseCombatPower += MyUtility.CalcCombatPowerByAdd(nValue, nAttrId);
        ShenZhuangAttrHeight += 25;
        m_nShown++;
    }

    private void End()
    {
        if (m_GridTr == null)
        {
            return;
        }
        for (int i = m_nShown; i < m_GridTr.childCount; i++)
        {
            m_GridTr.GetChild(i).gameObject.SetActive(false);
        }
    }
}
