/*
 * Fills a tooltip section that shows up to four attribute rows of an item under a title label, and
 * totals combat power from those rows. Awake takes the title label, a second "random" title label,
 * four row labels and a divider line from the component's attribute list. Each public Init method
 * resets the power totals and sets the title. It then reads either an item's packed attribute
 * values or a Tab_EquipTips row found by a computed key, and writes every row through SetAttr,
 * SetThousandAttr or SetAttrXingZhang. Those helpers grow a running height from 40 by 25 per
 * visible row, and the divider is placed at that height last.
 */
using Games.Item;
using Garrevex;
using System;
using System.Collections.Generic;
using UnityEngine;

public class MiracleOrXiLianAttrTip : ComponentBase
{
    /// <summary>
    /// Running height of the section when it was last filled by a miracle or random Init method. It
    /// is reset to 40 by those methods and grows by 25 for each row the row helpers show.
    /// </summary>
    public int MiracleAttrHeight
    {
        get;
        set;
    }

    /// <summary>
    /// Running height used only by InitXiLianAttr. It starts at 40 and grows by 25 for each row
    /// shown with bIsMiracle false.
    /// </summary>
    public int XiLianAttrHeight
    {
        get;
        set;
    }

    private UILabel m_TitleLabel;

    /// <summary>
    /// Always holds exactly four row labels after Awake, so every row loop below runs four times.
    /// </summary>
    private List<UILabel> m_AttrList;

    private UILabel m_RandomTitle;

    private GameObject m_Line;

    /// <summary>
    /// Combat power summed from the shown miracle rows. Every Init method sets it to 0 first, and
    /// the random Init methods never add to it.
    /// </summary>
    public float BaseCombatPower
    {
        get;
        set;
    }

    /// <summary>
    /// Combat power summed only by InitXiLianAttr. The other Init methods just zero it.
    /// </summary>
    public float AddCombatPower
    {
        get;
        set;
    }

    /// <summary>
    /// Row colour strings passed to Utils.GetColorByString. Tiers 1 to 5 are used by
    /// SetXiLianColor, and tiers 2 and 3 are also used by the ShenShou and ShenQi Init methods.
    /// </summary>
    private const string AttrQuality_1 = "34BA45";

    private const string AttrQuality_2 = "4263DC";

    private const string AttrQuality_3 = "AB3CDA";

    private const string AttrQuality_4 = "EF7725";

    private const string AttrQuality_5 = "F93F4C";

    private void InitAttr()
    {
        m_AttrList = new List<UILabel>();
    }

    /// <summary>
    /// Expects at least six labels and one game object in the attribute list: label 0 is the title,
    /// label 1 the random title, and labels 2 to 5 the four rows in display order.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> gameObjectArr = attrList.m_lstGameObj;
        List<UILabel> labelArr = attrList.m_lstLabel;

        m_TitleLabel = labelArr[0];
        m_RandomTitle = labelArr[1];
        for (int i = 0; i < 4; i++)
        {
            m_AttrList.Add(labelArr[2 + i]);
        }
        m_Line = gameObjectArr[0];
    }

    /// <summary>
    /// InitAttr must run before InitInspector, because InitInspector adds the row labels into the
    /// list that InitAttr creates.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
        InitInspector();
    }

    /// <summary>
    /// The title is set before the table check, so an id missing from Tab_ShenShouEquipBase leaves
    /// the title shown, the rows unchanged and the divider not moved.
    /// </summary>
    public void InitMiracleAttr(WELTATROShenShouItem vEquipItem)
    {
        AddCombatPower = 0;
        BaseCombatPower = 0;
        m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662199);
        MiracleAttrHeight = 40;
        if (DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(vEquipItem.Id) == null)
        {
            return;
        }

        for (int i = 0; i < m_AttrList.Count; i++)
        {
            if (i < vEquipItem.AttrAndValue.Count)
            {
                // Each packed value keeps the attribute id in its last two digits. For 12345, the
                // id is 12345 % 100 = 45, and the whole 12345 goes on to the value text.
                SetAttr(m_AttrList[i], vEquipItem.AttrAndValue[i] % 100, vEquipItem.AttrAndValue[i], true);
                // The first StarCount rows take the tier 3 colour and the rest take tier 2. With
                // StarCount 2 and three attributes, rows 0 and 1 get tier 3 and row 2 gets tier 2.
                if (i < vEquipItem.StarCount)
                {
                    m_AttrList[i].color = Utils.GetColorByString(AttrQuality_3);
                }
                else
                {
                    m_AttrList[i].color = Utils.GetColorByString(AttrQuality_2);
                }
                // Power uses the digits above the id as the amount, so for 12345 the call gets
                // (123, 45).
                BaseCombatPower += MyUtility.CalcCombatPowerByAdd(vEquipItem.AttrAndValue[i] / 100, vEquipItem.AttrAndValue[i] % 100);
            }
            else
            {
                SetAttr(m_AttrList[i], -1, -1, true);
            }
        }
        // The divider sits below the last shown row. With three rows the height is 40 + 3 × 25 =
        // 115, so the line moves to y = -115.
        m_Line.transform.localPosition = new Vector3(0f, -MiracleAttrHeight, 0f);
    }

    /// <summary>
    /// 神器属性
    /// </summary>
    public void InitShenQiAttr(int nShenQiId, int nShenQiLvl)
    {
        AddCombatPower = 0;
        BaseCombatPower = 0;
        m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662200);
        MiracleAttrHeight = 40;
        // The table key is the id times 1000 plus the level, so id 7 at level 12 looks up row
        // 7012. A missing row leaves the rows untouched, but the divider still moves to y = -40.
        int nIndex = (nShenQiId * 1000) + nShenQiLvl;
        Tab_ArtifactBaseLevelUp data = DataInstance<Tab_ArtifactBaseLevelUp>.Instance.GetDataById(nIndex);
        if (data != null)
        {
            // Only rows 0 and 1 can show anything: they use table entries 3 and 4, and a negative
            // id hides the row. Rows 2 and 3 are always hidden.
            for (int i = 0; i < m_AttrList.Count; i++)
            {
                if (i == 0)
                {
                    if (data.AttrIdList[3] >= 0)
                    {
                        // Builds a packed value as value × 10000 + id for the value text, so value
                        // 30 with id 45 becomes 300045.
                        SetAttr(m_AttrList[i], data.AttrIdList[3], (data.AttrValueList[3] * 10000) + data.AttrIdList[3], true);
                        m_AttrList[i].color = Utils.GetColorByString(AttrQuality_3);

                        BaseCombatPower += MyUtility.CalcCombatPowerByAdd(data.AttrValueList[3], data.AttrIdList[3]);
                    }
                    else
                    {
                        SetAttr(m_AttrList[i], -1, -1, true);
                    }
                }
                else if (i == 1)
                {
                    if (data.AttrIdList[4] >= 0)
                    {
                        SetAttr(m_AttrList[i], data.AttrIdList[4], (data.AttrValueList[4] * 10000) + data.AttrIdList[4], true);
                        m_AttrList[i].color = Utils.GetColorByString(AttrQuality_3);

                        BaseCombatPower += MyUtility.CalcCombatPowerByAdd(data.AttrValueList[4], data.AttrIdList[4]);
                    }
                    else
                    {
                        SetAttr(m_AttrList[i], -1, -1, true);
                    }
                }
                else
                {
                    SetAttr(m_AttrList[i], -1, -1, true);
                }
            }
        }
        m_Line.transform.localPosition = new Vector3(0f, -MiracleAttrHeight, 0f);
    }

    public void InitMiracleAttr(WELTATROBenYuanItemUnit vEquipItem)
    {
        AddCombatPower = 0;
        BaseCombatPower = 0;
        m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662199);
        MiracleAttrHeight = 40;
        // The table lookup reads vEquipItem.Id before the null check on vEquipItem further down.
        // If the lookup finds nothing, the method returns with the title set and the divider not
        // moved.
        Tab_BenYuanItemBase data = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(vEquipItem.Id);
        if (data == null)
        {
            return;
        }
        if (vEquipItem != null && vEquipItem.AttrAndValue != null)
        {
            int nAttrCount = vEquipItem.AttrAndValue.Count;
            for (int i = 0; i < m_AttrList.Count; i++)
            {
                if (i < nAttrCount)
                {
                    SetAttr(m_AttrList[i], vEquipItem.AttrAndValue[i] % 100, vEquipItem.AttrAndValue[i], true);
                    // Row colour comes from ColorManager, using the table quality, the item's star
                    // count and the row index.
                    UIManager.SetLabelColor(m_AttrList[i], GameManager.Instance.ColorManager.GetAttrColor(data.Quality,vEquipItem.StarCount,i));
                    BaseCombatPower += MyUtility.CalcCombatPowerByAdd(vEquipItem.AttrAndValue[i] / 100, vEquipItem.AttrAndValue[i] % 100);
                }
                else
                {
                    SetAttr(m_AttrList[i], -1, -1, true);
                }
            }
        }
        m_Line.transform.localPosition = new Vector3(0f, -MiracleAttrHeight, 0f);
    }

    /// <summary>
    /// A null item or attribute list skips every row step, so all rows keep their previous text and
    /// the divider goes to y = -40.
    /// </summary>
    public void InitMiracleAttr(CItem vEquipItem)
    {
        AddCombatPower = 0;
        BaseCombatPower = 0;
        m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662199);
        MiracleAttrHeight = 40;
        if (vEquipItem != null && vEquipItem.ArtifactAttrList != null)
        {
            int nAttrCount = vEquipItem.ArtifactAttrList.Count;
            // For ShenZhuang items, at most three rows are shown, taken from the list starting at
            // index 3 when quality is 6 or more and at index 2 otherwise. The fourth row is always
            // hidden on this path.
            if (vEquipItem.GetEquipAttrTab.IsShenZhuang)
            {
                if (vEquipItem.GetQuality() >= 6)
                {
                    for (int i = 0; i < m_AttrList.Count; i++)
                    {
                        if (i < 3 && (i + 3) < nAttrCount)
                        {
                            // ShenZhuang entries keep the id in the last three digits and the
                            // amount above four digits. For 1230045, the id is 45 and the power
                            // call gets (123, 45).
                            SetAttr(m_AttrList[i], vEquipItem.ArtifactAttrList[i + 3] % 1000, vEquipItem.ArtifactAttrList[i + 3], true);
                            UIManager.SetLabelColor(m_AttrList[i], GameManager.Instance.ColorManager.GetShenZhuangMiracleAttrColor(vEquipItem, i));
                            BaseCombatPower += MyUtility.CalcCombatPowerByAdd(vEquipItem.ArtifactAttrList[i + 3] / 10000, vEquipItem.ArtifactAttrList[i + 3] % 1000);
                        }
                        else
                        {
                            SetAttr(m_AttrList[i], -1, -1, true);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < m_AttrList.Count; i++)
                    {
                        if (i < 3 && (i + 2) < nAttrCount)
                        {
                            SetAttr(m_AttrList[i], vEquipItem.ArtifactAttrList[i + 2] % 1000, vEquipItem.ArtifactAttrList[i + 2], true);
                            UIManager.SetLabelColor(m_AttrList[i], GameManager.Instance.ColorManager.GetShenZhuangMiracleAttrColor(vEquipItem, i));
                            BaseCombatPower += MyUtility.CalcCombatPowerByAdd(vEquipItem.ArtifactAttrList[i + 2] / 10000, vEquipItem.ArtifactAttrList[i + 2] % 1000);
                        }
                        else
                        {
                            SetAttr(m_AttrList[i], -1, -1, true);
                        }
                    }
                }
            }
            else
            {
                // For other items, the list is read from index 0 with the same two-digit id
                // packing as the ShenShou method. Colour is chosen per row by UIManager from the
                // item and the index.
                for (int i = 0; i < m_AttrList.Count; i++)
                {
                    if (i < nAttrCount)
                    {
                        SetAttr(m_AttrList[i], vEquipItem.ArtifactAttrList[i] % 100, vEquipItem.ArtifactAttrList[i], true);
                        UIManager.SetEquipExAttrColorByQuality(m_AttrList[i], vEquipItem, i);
                        BaseCombatPower += MyUtility.CalcCombatPowerByAdd(vEquipItem.ArtifactAttrList[i] / 100, vEquipItem.ArtifactAttrList[i] % 100);
                    }
                    else
                    {
                        SetAttr(m_AttrList[i], -1, -1, true);
                    }
                }
            }
        }
        m_Line.transform.localPosition = new Vector3(0f, -MiracleAttrHeight, 0f);
    }

    /// <summary>
    /// Shows the random title label and fills the rows from a Tab_EquipTips row instead of from an
    /// item. Nothing is added to either combat power total.
    /// </summary>
    public void InitRandomMiracleAttr(Tab_BenYuanItemBase vBenYuanData)
    {
        AddCombatPower = 0;
        BaseCombatPower = 0;
        m_RandomTitle.gameObject.SetActive(true);
        m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662199);
        MiracleAttrHeight = 40;
        
        // The key is (20 + Component) × 1000 + Step × 10 + Quality. Component 3, Step 2 and
        // Quality 4 give 23024.
        int nIndex = ((20 + vBenYuanData.Component) * 1000) + vBenYuanData.Step * 10 + vBenYuanData.Quality;
        Tab_EquipTips rowData = DataInstance<Tab_EquipTips>.Instance.GetDataById(nIndex);
        if (rowData != null)
        {
            // Quality 5 meets both this test and the next one, so it gets the title but not the
            // text replacement. Below 5, m_RandomTitle keeps whatever text it already had.
            if (vBenYuanData.Quality >= 5)
            {
                m_RandomTitle.text = StrDictionary.GetClientDictionaryString(1662201);
            }

            // The first three table entries fill rows 0 to 2 and row 3 is hidden. The two branches
            // differ only in the text replacement done for quality above 5.
            if (vBenYuanData.Quality <= 5)
            {
                for (int i = 0; i < m_AttrList.Count; i++)
                {
                    if (i < 3)
                    {
                        // Passing true for bIsRandom puts the dictionary prefix 1662209 before the
                        // attribute name.
                        SetAttr(m_AttrList[i], rowData.AttrValueList[i] % 100, rowData.AttrValueList[i], true, true);
                        UIManager.SetLabelColor(m_AttrList[i], "[5FFFB9ff]");
                    }
                    else
                    {
                        SetAttr(m_AttrList[i], -1, -1, true, true);
                    }
                }
            }
            else
            {
                for (int i = 0; i < m_AttrList.Count; i++)
                {
                    if (i < 3)
                    {
                        SetAttr(m_AttrList[i], rowData.AttrValueList[i] % 100, rowData.AttrValueList[i], true, true);
                        UIManager.SetLabelColor(m_AttrList[i], "[5FFFB9ff]");
                        // Swaps dictionary string 1662202 for 1662203 in the finished row text. It
                        // works only if SetAttr's output contains that string.
                        m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                    }
                    else
                    {
                        SetAttr(m_AttrList[i], -1, -1, true, true);
                    }
                }
            }
        }
        m_Line.transform.localPosition = new Vector3(0f, -MiracleAttrHeight, 0f);
    }

    /// <summary>
    /// Unlike the BenYuan variant, this one checks its argument for null. It returns after showing
    /// the random title, with the divider not moved.
    /// </summary>
    public void InitRandomMiracleAttr(Tab_ShenShouEquipBase vShenShouData)
    {
        AddCombatPower = 0;
        BaseCombatPower = 0;
        m_RandomTitle.gameObject.SetActive(true);
        m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662199);
        MiracleAttrHeight = 40;

        if (vShenShouData == null)
        {
            return;
        }
        // The key is (10 + Component) × 100 + Quality. Component 3 and Quality 5 give 1305.
        int nIndex = ((10 + vShenShouData.Component) * 100) + vShenShouData.Quality;
        Tab_EquipTips rowData = DataInstance<Tab_EquipTips>.Instance.GetDataById(nIndex);
        if (rowData != null)
        {
            if (vShenShouData.Quality >= 5)
            {
                m_RandomTitle.text = StrDictionary.GetClientDictionaryString(1662201);
            }

            if (vShenShouData.Quality <= 5)
            {
                for (int i = 0; i < m_AttrList.Count; i++)
                {
                    if (i < 3)
                    {
                        SetAttr(m_AttrList[i], rowData.AttrValueList[i] % 100, rowData.AttrValueList[i], true, true);
                        UIManager.SetLabelColor(m_AttrList[i], "[5FFFB9ff]");
                    }
                    else
                    {
                        SetAttr(m_AttrList[i], -1, -1, true, true);
                    }
                }
            }
            else
            {
                for (int i = 0; i < m_AttrList.Count; i++)
                {
                    if (i < 3)
                    {
                        SetAttr(m_AttrList[i], rowData.AttrValueList[i] % 100, rowData.AttrValueList[i], true, true);
                        UIManager.SetLabelColor(m_AttrList[i], "[5FFFB9ff]");
                        m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                    }
                    else
                    {
                        SetAttr(m_AttrList[i], -1, -1, true, true);
                    }
                }
            }
        }
        m_Line.transform.localPosition = new Vector3(0f, -MiracleAttrHeight, 0f);
    }

    /// <summary>
    /// The random title text and the row layout are chosen from GetCommonItemTab.Quality, while the
    /// table key comes from GetQuality(). A quality missing from the switches below leaves the
    /// title and all rows as they were.
    /// </summary>
    public void InitRandomMiracleAttr(CItem vEquipItem)
    {
        AddCombatPower = 0;
        BaseCombatPower = 0;
        m_RandomTitle.gameObject.SetActive(true);
        m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662199);
        MiracleAttrHeight = 40;
        int nIndex = -1;
        // The five-colour key also encodes JieLvl: quality × 10000 + JieLvl × 100 + Component.
        // Other qualities use quality × 100 + Component. For example, quality 3 with Component 4
        // gives key 304.
        if (vEquipItem.GetQuality() == (int)EItemQuality.ITEM_QUALITY_FIVE_COLOR)
        {
            nIndex = (vEquipItem.GetQuality() * 10000) + (vEquipItem.GetEquipAttrTab.JieLvl * 100) + vEquipItem.GetEquipAttrTab.Component;
        }
        else
        {
            nIndex = (vEquipItem.GetQuality() * 100) + vEquipItem.GetEquipAttrTab.Component;
        }
        Tab_EquipTips rowData = DataInstance<Tab_EquipTips>.Instance.GetDataById(nIndex);
        if (rowData != null)
        {
            switch (vEquipItem.GetCommonItemTab.Quality)
            {
                case (int)EItemQuality.ITEM_QUALITY_GREEN:
                    m_RandomTitle.text = StrDictionary.GetClientDictionaryString(1662204);
                    break;
                case (int)EItemQuality.ITEM_QUALITY_BLUE:
                    m_RandomTitle.text = StrDictionary.GetClientDictionaryString(1662205);
                    break;
                case (int)EItemQuality.ITEM_QUALITY_PURPLE:
                    m_RandomTitle.text = StrDictionary.GetClientDictionaryString(1662201);
                    break;
                case (int)EItemQuality.ITEM_QUALITY_FIVE_COLOR:
                    m_RandomTitle.text = StrDictionary.GetClientDictionaryString(1662207);
                    break;
            }
            switch (vEquipItem.GetCommonItemTab.Quality)
            {
                case (int)EItemQuality.ITEM_QUALITY_GREEN:
                case (int)EItemQuality.ITEM_QUALITY_BLUE:
                case (int)EItemQuality.ITEM_QUALITY_PURPLE:
                    // Green, blue and purple show table entries 0 to 2 in rows 0 to 2 and hide row
                    // 3. A star count of 3 or more changes the row colour and turns on the text
                    // replacement.
                    if (vEquipItem.GetEquipAttrTab.StarCount >= 3)
                    {
                        for (int i = 0; i < m_AttrList.Count; i++)
                        {
                            if (i < 3)
                            {
                                SetAttr(m_AttrList[i], rowData.AttrValueList[i] % 100, rowData.AttrValueList[i], true, true);
                                UIManager.SetLabelColor(m_AttrList[i], "[FC70FFff]");
                                if (vEquipItem.GetEquipAttrTab.StarCount >= 3)
                                {
                                    m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                                }
                            }
                            else
                            {
                                SetAttr(m_AttrList[i], -1, -1, true, true);
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < m_AttrList.Count; i++)
                        {
                            if (i < 3)
                            {
                                SetAttr(m_AttrList[i], rowData.AttrValueList[i] % 100, rowData.AttrValueList[i], true, true);
                                UIManager.SetLabelColor(m_AttrList[i], "[5FFFB9ff]");
                                if (vEquipItem.GetEquipAttrTab.StarCount >= 3)
                                {
                                    m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                                }
                            }
                            else
                            {
                                SetAttr(m_AttrList[i], -1, -1, true, true);
                            }
                        }
                    }
                    break;
                // Five-colour and the listed higher qualities use all four rows. Row 0 shows table
                // entry 3 in its own colour, and rows 1 to 3 show entries 0 to 2. The text
                // replacement is applied to every row whatever the star count.
                case (int)EItemQuality.ITEM_QUALITY_FIVE_COLOR:
                case (int)EItemQuality.ITEM_QUALITY_00_BASE:
                case (int)EItemQuality.ITEM_QUALITY_01_RED:
                case (int)EItemQuality.ITEM_QUALITY_02_RED:
                    if (vEquipItem.GetEquipAttrTab.StarCount >= 3)
                    {
                        // This step reads AttrValueList[3], so the table row must hold at least
                        // four entries for these qualities.
                        SetAttr(m_AttrList[0], rowData.AttrValueList[3] % 100, rowData.AttrValueList[3], true, true);
                        UIManager.SetLabelColor(m_AttrList[0], "[FAB76Aff]");
                        m_AttrList[0].text = m_AttrList[0].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));

                        for (int i = 1; i < m_AttrList.Count; i++)
                        {
                            if (i < 4)
                            {
                                // Row i reads entry i - 1, moving entries 0 to 2 down one row to
                                // make room for entry 3 in row 0.
                                SetAttr(m_AttrList[i], rowData.AttrValueList[i - 1] % 100, rowData.AttrValueList[i - 1], true, true);
                                UIManager.SetLabelColor(m_AttrList[i], "[FC70FFff]");
                                m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                            }
                            else
                            {
                                SetAttr(m_AttrList[i], -1, -1, true, true);
                            }
                        }
                    }
                    else
                    {
                        SetAttr(m_AttrList[0], rowData.AttrValueList[3] % 100, rowData.AttrValueList[3], true, true);
                        UIManager.SetLabelColor(m_AttrList[0], "[FAB76Aff]");
                        m_AttrList[0].text = m_AttrList[0].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));

                        for (int i = 1; i < m_AttrList.Count; i++)
                        {
                            if (i < 4)
                            {
                                SetAttr(m_AttrList[i], rowData.AttrValueList[i - 1] % 100, rowData.AttrValueList[i - 1], true, true);
                                UIManager.SetLabelColor(m_AttrList[i], "[5FFFB9ff]");
                                m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                            }
                            else
                            {
                                SetAttr(m_AttrList[i], -1, -1, true, true);
                            }
                        }
                    }
                    break;
            }
        }
        m_Line.transform.localPosition = new Vector3(0f, -MiracleAttrHeight, 0f);
    }

    /// <summary>
    /// Also resets both power totals but sets only XiLianAttrHeight, leaving MiracleAttrHeight as
    /// it was. The divider is placed from XiLianAttrHeight.
    /// </summary>
    public void InitXiLianAttr(List<long> vAttrList)
    {
        m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662208);
        XiLianAttrHeight = 40;
        AddCombatPower = 0;
        BaseCombatPower = 0;
        for (int i = 0; i < m_AttrList.Count; i++)
        {
            if (i < vAttrList.Count)
            {
                // Each long drops its last digit and then packs the same way as the miracle lists.
                // For 123456, this local gets (456 / 10) = 45 and nAttrId gets 12345.
                int nAttrValue = (int)((vAttrList[i] % 1000) / 10);
                int nAttrId = (int)(vAttrList[i] / 10);
                m_AttrList[i].color = Utils.GetColorByString(AttrQuality_1);
                // The locals go in reversed against the parameter names: SetAttr receives 45 as
                // its id and 12345 as the packed value.
                SetAttr(m_AttrList[i], nAttrValue, nAttrId, false);
                // For 123456, the power call gets (12345 / 100, 45) = (123, 45), the same order
                // the miracle methods use.
                AddCombatPower += MyUtility.CalcCombatPowerByAdd(nAttrId / 100, nAttrValue);
            }
            else
            {
                SetAttr(m_AttrList[i], -1, -1, false);
            }
        }
        m_Line.transform.localPosition = new Vector3(0f, -XiLianAttrHeight, 0f);
    }

    /// <summary>
    /// Maps tiers 1 to 5 to the colour constants. Any other value leaves the label colour
    /// unchanged.
    /// </summary>
    private void SetXiLianColor(UILabel vLabel, int nQuality)
    {
        switch (nQuality)
        {
            case 1:
                vLabel.color = Utils.GetColorByString(AttrQuality_1);
                break;
            case 2:
                vLabel.color = Utils.GetColorByString(AttrQuality_2);
                break;
            case 3:
                vLabel.color = Utils.GetColorByString(AttrQuality_3);
                break;
            case 4:
                vLabel.color = Utils.GetColorByString(AttrQuality_4);
                break;
            case 5:
                vLabel.color = Utils.GetColorByString(AttrQuality_5);
                break;
        }
    }

    /// <summary>
    /// Writes one row as optional random prefix, attribute name, sign, and value text. UIManager
    /// builds the value text from the packed value, not from a separated amount.
    /// </summary>
    private void SetAttr(UILabel vLabel, int nAttrId, int nAttrValue, bool bIsMiracle, bool bIsRandom = false)
    {
        // A negative id hides the row and adds no height. This class never sets a row active again
        // after hiding it.
        if (nAttrId < 0)
        {
            UIChecker.SetActive(vLabel.gameObject, false);
            return;
        }
        // Only shown rows add height, so the divider offset follows the number of visible rows.
        if (bIsMiracle)
        {
            MiracleAttrHeight = MiracleAttrHeight + 25;
        }
        else
        {
            XiLianAttrHeight = XiLianAttrHeight + 25;
        }

        var stringBuilder = MyStrBuilder.Get();

        if (bIsRandom)
        {
            stringBuilder.Append(StrDictionary.GetClientDictionaryString(1662209));
        }
        stringBuilder.Append(StrDictionary.GetClientDictionaryString(nAttrId));
        // Id 55 is written with a minus sign. Every other id gets a plus sign.
        if (nAttrId == 55)
        {
            stringBuilder.Append("-");
        }
        else
        {
            stringBuilder.Append("+");
        }
        stringBuilder.Append(UIManager.GetAttrValueTxtByAttrAndValue(nAttrValue));
        var result = stringBuilder.ToString();
        // The builder goes back to MyStrBuilder only after ToString, so it must not be used after
        // this call.
        MyStrBuilder.Recycle(stringBuilder);
        vLabel.text = result;
    }

    /// <summary>
    /// Only deactivates the line. Later Init calls still move it but do not show it again.
    /// </summary>
    public void CloseLine()
    {
        m_Line.SetActive(false);
    }

    /// <summary>
    /// Shows the random title label and always sets its text to dictionary entry 430046. Rows are
    /// filled from table values that use three-digit id packing.
    /// </summary>
    public void InitRandomMiracleAttr(Tab_OldGodItemBase vItemBase)
    {
        AddCombatPower = 0;
        BaseCombatPower = 0;
        m_RandomTitle.gameObject.SetActive(true);
        MiracleAttrHeight = 40;
        m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662199);
        m_RandomTitle.text = StrDictionary.GetClientDictionaryString(430046);
        // The key is (400 + GodId) × 1000 + Component × 100 + Quality. GodId 2, Component 3 and
        // Quality 5 give 402305.
        int nIndex = ((400 + vItemBase.GodId) * 1000) + (vItemBase.Component * 100) + vItemBase.Quality;
        Tab_EquipTips rowData = DataInstance<Tab_EquipTips>.Instance.GetDataById(nIndex);
        if (rowData != null)
        {
            for (int i = 0; i < m_AttrList.Count; i++)
            {
                // Entries past the end of the list, or equal to -1, hide their row. This lets a
                // table row hold fewer than four attributes.
                if (i < rowData.AttrValueList.Count && rowData.AttrValueList[i] > -1)
                {
                    // Ids are read from the last three digits here. For 25045, SetThousandAttr
                    // gets id 45 and the whole 25045.
                    SetThousandAttr(m_AttrList[i], rowData.AttrValueList[i] % 1000, rowData.AttrValueList[i], true, true);
                    UIManager.SetLabelColor(m_AttrList[i], "[00c200ff]");
                    // Only five-colour quality applies the 1662202 to 1662203 text swap to these
                    // rows.
                    if (vItemBase.Quality == (int)EItemQuality.ITEM_QUALITY_FIVE_COLOR)
                    {
                        m_AttrList[i].text = m_AttrList[i].text.Replace(
                             StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                    }
                }
                else
                {
                    SetThousandAttr(m_AttrList[i], -1, -1, true, true);
                }
            }
        }
        m_Line.transform.localPosition = new Vector3(0f, -MiracleAttrHeight, 0f);
    }

    /// <summary>
    /// Returns before setting the title if the id is missing from Tab_OldGodItemBase, so the title
    /// keeps its earlier text and the divider is not moved.
    /// </summary>
    public void InitMiracleAttr(WELTATROOldGodItemUnit vEquipItem)
    {
        AddCombatPower = 0;
        BaseCombatPower = 0;
        MiracleAttrHeight = 40;
        if (DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(vEquipItem.Id) == null)
        {
            return;
        }
        int nAttrId = 0;
        int nAttrValue = 0;

        // This local is fetched but not read below.
        GuShenData GuShenData = GameManager.gameManager.PlayerDataPool.GuShenData;
        m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662199);
        for (int i = 0; i < m_AttrList.Count; i++)
        {
            if (vEquipItem.AttrAndValue.Count > i)
            {
                // The last three digits are the id and the rest is the amount. For 25045, the id
                // is 45 and the amount is 25.
                nAttrId = vEquipItem.AttrAndValue[i] % 1000;
                nAttrValue = vEquipItem.AttrAndValue[i] / 1000;
                SetAttrXingZhang(m_AttrList[i], nAttrId, nAttrValue, true);
                UIManager.SetLabelColor(m_AttrList[i], GameManager.Instance.ColorManager.GetGuShenMiracleAttrColor(vEquipItem, i));
                // Power uses the separated amount and id directly, (25, 45) in the example above.
                BaseCombatPower += MyUtility.CalcCombatPowerByAdd(nAttrValue, nAttrId);
            }
            else
            {
                SetAttrXingZhang(m_AttrList[i], -1, -1, true);
            }
        }
        m_Line.transform.localPosition = new Vector3(0f, -MiracleAttrHeight, 0f);
    }


    /// <summary>
    /// Same row layout as SetAttr, but it hides rows with SetActive directly and asks UIManager for
    /// the three-digit-packing value text.
    /// </summary>
    private void SetThousandAttr(UILabel vLabel, int nAttrId, int nAttrValue, bool bIsMiracle, bool bIsRandom = false)
    {
        if (nAttrId < 0)
        {
            vLabel.gameObject.SetActive(false);
            return;
        }

        if (bIsMiracle)
        {
            MiracleAttrHeight = MiracleAttrHeight + 25;
        }
        else
        {
            XiLianAttrHeight = XiLianAttrHeight + 25;
        }

        string strTemp = "";


        if (bIsRandom)
        {
            strTemp += StrDictionary.GetClientDictionaryString(1662209);
        }
        strTemp += StrDictionary.GetClientDictionaryString(nAttrId);
        if (nAttrId == 55)
        {
            strTemp += "-" + UIManager.GetThousandAttrValueTxtByAttrAndValue(nAttrValue);
        }
        else
        {
            strTemp += "+" + UIManager.GetThousandAttrValueTxtByAttrAndValue(nAttrValue);
        }
        vLabel.text = strTemp;
    }
    /// <summary>
    /// Takes an amount that is already separated and the id, and formats the value with
    /// GetAttrValueTxt using the id as the property type.
    /// </summary>
    private void SetAttrXingZhang(UILabel vLabel, int nAttrId, int nAttrValue, bool bIsMiracle, bool bIsRandom = false)
    {
        if (nAttrId < 0)
        {
            vLabel.gameObject.SetActive(false);
            return;
        }

        if (bIsMiracle)
        {
            MiracleAttrHeight = MiracleAttrHeight + 25;
        }
        else
        {
            XiLianAttrHeight = XiLianAttrHeight + 25;
        }

        string strTemp = "";

        if (bIsRandom)
        {
            strTemp += StrDictionary.GetClientDictionaryString(1662209);
        }
        strTemp += StrDictionary.GetClientDictionaryString(nAttrId);
        if (nAttrId == 55)
        {
            strTemp += "-" + UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId, 0);
        }
        else
        {
            strTemp += "+" + UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId, 0);
        }
        vLabel.text = strTemp;
    }
}
