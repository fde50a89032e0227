/*
 * Builds up to three attribute rows for an equipment part's ZhuHun values and reports the block
 * height for the caller's layout. InitZhuHunAttr takes a part component and two levels, either
 * from the player's per-part level lists or from another equipment's shown data. SetAttr then
 * picks which rows to fill, based on which levels are above zero. Each filled row reads a table
 * row keyed by component and level and adds 25 to Height, which starts at 40; the separator line
 * is then placed at that height.
 */
using System;
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;
using String = System.String;

public class ZhuHunAttrTip : ComponentBase
{
    private List<GameObject> m_AttrList;            //属性列表
    private GameObject m_Line;
    /// <summary>
    /// Part component index, used both as a list index and as the table key prefix.
    /// </summary>
    private int m_Component;
    /// <summary>
    /// The low level keys Tab_EquipPartZhuHun (row text index 2); the high level keys
    /// Tab_EquipPartZhuHunBaoShi (indexes 0 and 1).
    /// </summary>
    private int m_LowLv;
    private int m_HighLv;

    /// <summary>
    /// NGUI color tags placed before each row's text, one for low-level rows and one for high-level
    /// rows.
    /// </summary>
    private string m_LowColor = "[d2c498]";
    private string m_HighColor = "[AB3CDA]";

    /// <summary>
    /// Starts at 40, grows by 25 for each filled row, and is 0 when nothing is shown.
    /// </summary>
    public int Height { get; set; }
    public float BaseCombatPower { get; set; }
    public float AddCombatPower { get; set; }

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        var lstObj = attrList.m_lstGameObj;
        var lstLabel = attrList.m_lstLabel;
        var lstButton = attrList.m_lstUIButton;
        m_AttrList = new List<GameObject>();
        // Three row objects, each with a label as its first child; the fourth object is the
        // separator line.
        m_AttrList.Add(lstObj[0]);
        m_AttrList.Add(lstObj[1]);
        m_AttrList.Add(lstObj[2]);
        m_Line = lstObj[3];
        m_Component = 0;
        m_LowLv = 0;
        m_HighLv = 0;
    }

    public void InitZhuHunAttr(CItem vEquipItem, ShowItem nOtherEquip = null)
    {
        //初始化各落点信息
        BaseCombatPower = 0f;
        AddCombatPower = 0f;
        Height = 40;

        if (nOtherEquip == null)
        {
            m_Component = vEquipItem.GetEquipAttrTab.Component;
            m_LowLv = GetZhuHunLowLevelByComponent(m_Component);
            m_HighLv = GetZhuHunHighLevelByComponent(m_Component);
        }
        else
        {
            m_Component = nOtherEquip.Componet;
            m_LowLv = nOtherEquip.ZhuHunShenBingLevel;
            m_HighLv = nOtherEquip.ZhuHunBaoshiLevel;
        }
        SetAttr();

        // Example: both levels above zero fill three rows, so Height is 40 + 75 = 115 and the line
        // sits at y -115. When both levels are zero, Height is 0 and the whole block is hidden.
        m_Line.transform.localPosition = new Vector3(0f, -Height, 0f);
    }

    private void SetAttr()
    {
        gameObject.SetActive(true);
        for (int i = 0; i < m_AttrList.Count; i++)
        {
            m_AttrList[i].SetActive(true);
        }
        // Both levels above zero: rows 0 to 2 show all three values. Low only: row 0 shows the
        // low-level value and the other rows hide. High only: rows 0 and 1 show the two high-level
        // values.
        if (m_LowLv > 0 && m_HighLv > 0)
        {
            for (int i = 0; i < m_AttrList.Count; i++)
            {
                UILabel label = m_AttrList[i].transform.GetChild(0).GetComponent<UILabel>();
                SetValue(label, i);
            }
        }
        else
        {
            if (m_LowLv > 0)
            {
                UILabel label = m_AttrList[0].transform.GetChild(0).GetComponent<UILabel>();
                SetValue(label, 2);

                m_AttrList[1].SetActive(false);
                m_AttrList[2].SetActive(false);
            }
            else
            {
                if (m_HighLv > 0)
                {
                    UILabel label = m_AttrList[0].transform.GetChild(0).GetComponent<UILabel>();
                    SetValue(label, 0);
                    label = m_AttrList[1].transform.GetChild(0).GetComponent<UILabel>();
                    SetValue(label, 1);

                    m_AttrList[2].SetActive(false);
                }
                else
                {
                    // Clears combat power and height so the caller lays out nothing for this
                    // block.
                    BaseCombatPower = 0f;
                    AddCombatPower = 0f;
                    Height = 0;
                    gameObject.SetActive(false);
                }
            }
        }
    }

    public void SetValue(UILabel vLabel, int nIndex)
    {
        Height += 25;
        int id = -1;
        Tab_EquipPartZhuHun tabZhuHun = null;
        Tab_EquipPartZhuHunBaoShi tabBaoshi = null;
        int type = ItemTool.GetZhuHunType(m_Component, nIndex);
        switch (nIndex)
        {
            case 0:
                // Key example: component 3 at high level 7 gives 3007. Index 0 shows the first
                // value as a whole number.
                id = m_Component * 1000 + m_HighLv;
                tabBaoshi = DataInstance<Tab_EquipPartZhuHunBaoShi>.Instance.GetDataById(id);

                var sb = MyStrBuilder.Get();
                sb.Append(m_HighColor);
                sb.Append(UIManager.GetAttrNameById(tabBaoshi.AttrIdList[0]));
                sb.Append("+");
                sb.Append(tabBaoshi.AttrValueList[0]);
                var e1 = sb.ToString();
                MyStrBuilder.Recycle(sb);
                vLabel.text = e1;
                break;
            case 1:
                id = m_Component * 1000 + m_HighLv;
                tabBaoshi = DataInstance<Tab_EquipPartZhuHunBaoShi>.Instance.GetDataById(id);

                var sb1 = MyStrBuilder.Get();
                sb1.Append(m_HighColor);
                sb1.Append(UIManager.GetAttrNameById(tabBaoshi.AttrIdList[1]));
                sb1.Append("+");
                // The table value is divided by 100 and shown with one decimal as a percent, so
                // 1250 becomes 12.5%.
                sb1.Append((tabBaoshi.AttrValueList[1] / 100f).ToString("f1"));
                sb1.Append("%");
                var e2 = sb1.ToString();
                MyStrBuilder.Recycle(sb1);
                
                vLabel.text = e2;
                break;
            case 2:
                id = m_Component * 1000 + m_LowLv;
                tabZhuHun = DataInstance<Tab_EquipPartZhuHun>.Instance.GetDataById(id);
                var sb2 = MyStrBuilder.Get();
                sb2.Append(m_LowColor);
                sb2.Append(UIManager.GetAttrNameById(tabZhuHun.AttrIdList[0]));
                sb2.Append("+");
                sb2.Append((tabZhuHun.AttrValueList[0] / 100f).ToString("f1"));
                sb2.Append("%");
                var e3 = sb2.ToString();
                MyStrBuilder.Recycle(sb2);

                vLabel.text = e3;
                break;
        }
    }

    public void HideLine()
    {
        m_Line.SetActive(false);
    }

    /// <summary>
    /// Returns the entry at index vComponent in the player's ShenBing level list, or 0 when the
    /// list is too short; the high-level lookup below does the same with the BaoShi list.
    /// </summary>
    private int GetZhuHunLowLevelByComponent(int vComponent)
    {
        int result = 0;

        List<int> lowLevelList = GameManager.gameManager.PlayerDataPool.EquipShenBingLevel;
        if (lowLevelList.Count > vComponent)
        {
            result = lowLevelList[vComponent];
        }

        return result;
    }

    private int GetZhuHunHighLevelByComponent(int vComponent)
    {
        int result = 0;

        List<int> lowLevelList = GameManager.gameManager.PlayerDataPool.EquipBaoShiLevel;
        if (lowLevelList.Count > vComponent)
        {
            result = lowLevelList[vComponent];
        }

        return result;
    }
}
