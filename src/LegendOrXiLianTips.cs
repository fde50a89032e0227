/*
 * Builds the attribute section of an item tooltip, filling a fixed grid of label rows with legend,
 * random-roll or refine attributes for several item kinds. InitAttr finds the grid rows once; each
 * public Init* method then resets the running height and the two combat-power totals, sets the
 * title, and fills rows through SetAttr or one of its variants. Each variant hides a row when it
 * gets a negative id, and otherwise adds a fixed amount to LegendAttrHeight or XiLianAttrHeight.
 * After filling, each Init* method moves the divider to minus the accumulated height, so rows must
 * be filled before the divider is placed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;

/// <summary>
/// 概    述 (传奇或者洗练 锻造等相关提示框), component base
/// </summary>
public class LegendOrXiLianTips : ComponentBase
{
    /// <summary>
    /// Grid root and its transform. Each child row is expected to hold a "value" label and a
    /// "range" label, and InitAttr collects them in child order.
    /// </summary>
    private GameObject m_Grid;
    private Transform m_GridTr;
    /// <summary>
    /// Divider objects that every Init* method moves to the bottom of the filled rows. m_Line is
    /// also the object that HideLine and the OldGod methods switch on or off.
    /// </summary>
    private GameObject m_Line;
    private GameObject m_HideLine;
    /// <summary>
    /// m_TitleLab gets the section heading. m_RandomTitle is shown only by the random-attribute
    /// paths that activate it.
    /// </summary>
    private UILabel m_TitleLab, m_RandomTitle;
    /// <summary>
    /// Value and range labels collected per grid row. Callers index m_RangeList with the same index
    /// as m_AttrList, so each row needs both labels for the lists to stay parallel.
    /// </summary>
    private List<UILabel> m_AttrList, m_RangeList;
    /// <summary>
    /// Component list from GetAttrList. It also serves as the run-once flag for InitAttr, because
    /// it stays non-null after the first lookup.
    /// </summary>
    private AttributeList attriList;

    /// <summary>
    /// Running layout height for legend rows. Init* methods reset it to 28 or 40, and each shown
    /// row adds 25 or 28 before the divider is placed at its negative.
    /// </summary>
    public int LegendAttrHeight
    {
        get;
        set;
    }
    /// <summary>
    /// Running height for refine rows. InitXiLianAttr resets it, and SetAttr, SetThousandAttr or
    /// SetAttrXingZhang grow it when called with the legend flag off.
    /// </summary>
    public int XiLianAttrHeight
    {
        get;
        set;
    }
    /// <summary>
    /// Sum of CalcCombatPowerByAdd results for the displayed base attributes. Every Init* method
    /// resets it to zero before summing.
    /// </summary>
    public float BaseCombatPower
    {
        get; set;
    }

    /// <summary>
    /// Sum of extra combat power from refinement bonuses (ZhanJia practice levels) or refine
    /// attributes (InitXiLianAttr). It is reset to zero at the start of each Init* method.
    /// </summary>
    public float AddCombatPower
    {
        get; set;
    }

    /// <summary>
    /// 功能描述: 初始化传奇属性， Awake 函数
    /// </summary>
    public override void Awake()
    {
        // Binds the grid and labels as soon as the component wakes, so methods that skip InitAttr
        // can still use the fields.
        InitAttr();
    }

    /// <summary>
    /// Hex colour strings that SetLabelColor picks for quality values 1 to 5.
    /// </summary>
    private const string AttrQuality_1 = "4263DC";
    private const string AttrQuality_2 = "AB3CDA";
    private const string AttrQuality_3 = "EF7725";
    private const string AttrQuality_4 = "D9BB00";
    private const string AttrQuality_5 = "F93F4C";

    /// <summary>
    /// 功能描述: 初始化属性显示
    /// </summary>
    private void InitAttr()
    {
        // Runs the lookup only once. Later calls return at once, so any method can call InitAttr
        // defensively before touching the fields.
        if (attriList == null)
        {
            attriList = GetAttrList();
            m_AttrList = new List<UILabel>();
            m_RangeList = new List<UILabel>();
            // Positions in the component lists are fixed: objects 0, 1 and 2 are the grid, divider
            // and hidden divider; labels 0 and 1 are the title and random title.
            m_Grid = attriList.m_lstGameObj[0];
            m_GridTr = m_Grid.transform;
            m_Line = attriList.m_lstGameObj[1];
            m_HideLine = attriList.m_lstGameObj[2];
            m_TitleLab = attriList.m_lstLabel[0];
            m_RandomTitle = attriList.m_lstLabel[1];

            // Walks every grid child in order, so label list index i matches grid row i as long as
            // every child has both labels.
            for (int i = 0; i < m_GridTr.childCount; i++)
            {
                UILabel label = m_GridTr.GetChild(i).Find("value").GetComponent<UILabel>();
                if (label != null)
                {
                    m_AttrList.Add(label);
                }
                // The range label is looked up on the same child independently of the value label.
                label = m_GridTr.GetChild(i).Find("range").GetComponent<UILabel>();
                if (label != null)
                {
                    m_RangeList.Add(label);
                }
            }
        }
    }

    /// <summary>
    /// 战甲精炼
    /// </summary>
    public void InitZhanJiaMiracleAttr(Garrevex.WELTATROShenWangEquip vEquipItem, int seasonId)
    {
        // Fills the rows with armour legend attributes plus any refinement bonus earned by the
        // player's copy of the item. Rows are toggled as whole grid children here, while SetAttr
        // only toggles the labels, so a row hidden here stays hidden for the SetAttr paths until
        // something reactivates it.
        InitAttr();

        // Both totals start from zero, and SetZhanJiaAttr adds to them row by row.
        AddCombatPower = 0;
        BaseCombatPower = 0;

        m_TitleLab.text = StrDictionary.GetClientDictionaryString(1662199);
        m_RandomTitle.gameObject.SetActive(false);
        // Base height before any row is added. Each shown row then adds 25 inside SetZhanJiaAttr.
        LegendAttrHeight = 28;
        m_Line.SetActive(true);

        // With no item or no equipment table row, the method returns after the reset, leaving rows
        // and divider as they were.
        if (vEquipItem == null)
        {
            return;
        }

        Garrevex.Tab_ShenWangZhanJiaEquip equipTab = Garrevex.DataInstance<Garrevex.Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vEquipItem.TabId);
        if (equipTab == null)
        {
            return;
        }

        // The legend row key combines season and item table id. For example, season 3 and TabId
        // 1234 give 3 * 100000 + 1234 = 301234.
        var legendTab = Garrevex.DataInstance<Garrevex.Tab_ShenWangZhanJiaLegendAttr>.Instance.GetDataById(seasonId * 100000 + vEquipItem.TabId);
        if (legendTab == null)
        {
            if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
                LogModule.DebugLog("vEquipItem.Component * 10000 + vEquipItem.TabId: " + (vEquipItem.Component * 10000 + vEquipItem.TabId));

            // No legend data: every row is hidden and only the base height plus the fixed
            // adjustment remains.
            for (int i = 0; i < m_GridTr.childCount; i++)
            {
                m_GridTr.GetChild(i).gameObject.SetActive(false);
            }
            // Net change is +3. For example, with no rows the divider lands at y = -(28 + 3) =
            // -31.
            LegendAttrHeight -= 7;
            LegendAttrHeight += 10;
            m_Line.transform.localPosition = new Vector3(0, -LegendAttrHeight, 0);
            m_HideLine.transform.localPosition = new Vector3(0, -LegendAttrHeight, 0);
            return;
        }

        // The refinement level decides whether SetZhanJiaAttr looks up and shows a bonus. A level
        // of 0 or below clears the range label.
        int practiceLevel = -1;

        ZhanJiaData zhanJiaData = GameManager.gameManager.PlayerDataPool.ZhanJiaData;

        // The player's own season record for this item's guid. Without it the level stays 0, so no
        // refinement bonus is shown.
        Garrevex.WELTATROSeasonData seasonData = zhanJiaData.GetWELTATROSeasonDataByGuid(vEquipItem.Guid);
        if (seasonData == null)
        {
            practiceLevel = 0;
        }
        else
        {
            // The level lookup uses the record's season, the constant 2 and the item's component
            // slot.
            practiceLevel = zhanJiaData.GetLevelByComponent(seasonData.SeasonId, 2, vEquipItem.Component);
        }
        // The practice table is keyed by the record's season when one exists, otherwise by the
        // season passed in.
        int practiceSeasonId = seasonData != null ? seasonData.SeasonId : seasonId;

        // Row i shows the i-th legend attribute. AttrValueList is read at the same index, so it
        // must be at least as long as AttrIdList, and rows beyond the list are hidden.
        for (int i = 0; i < m_GridTr.childCount; i++)
        {
            int nAttrId = -1, nAttrValue = -1;
            if (i < legendTab.AttrIdList.Count)
            {
                nAttrId = legendTab.AttrIdList[i];
                nAttrValue = legendTab.AttrValueList[i];
                SetZhanJiaAttr(m_GridTr.GetChild(i).gameObject, nAttrId, nAttrValue, vEquipItem.Component, practiceLevel, practiceSeasonId, equipTab.Quality);
            }
            else
            {
                m_GridTr.GetChild(i).gameObject.SetActive(false);
            }
        }

        // Same +3 adjustment as the empty case. For example, three rows give 28 + 3 * 25 + 3 =
        // 106, so the divider sits at y = -106.
        LegendAttrHeight -= 7;
        LegendAttrHeight += 10;
        m_Line.transform.localPosition = new Vector3(0, -LegendAttrHeight, 0);
        m_HideLine.transform.localPosition = new Vector3(0, -LegendAttrHeight, 0);
    }

    /// <summary>
    /// 战甲精炼
    /// </summary>
    public void InitZhanJiaMiracleAttrOnlyShow(Garrevex.WELTATROShenWangEquip vEquipItem, int seasonId)
    {
        // Display-only variant for items the player may not own. It follows the same steps as
        // InitZhanJiaMiracleAttr but never reads a per-item refinement level.
        InitAttr();
        AddCombatPower = 0;
        BaseCombatPower = 0;
        m_TitleLab.text = StrDictionary.GetClientDictionaryString(1662199);
        m_RandomTitle.gameObject.SetActive(false);
        LegendAttrHeight = 28;
        m_Line.SetActive(true);
        if (vEquipItem == null)
        {
            return;
        }
        Garrevex.Tab_ShenWangZhanJiaEquip equipTab = Garrevex.DataInstance<Garrevex.Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vEquipItem.TabId);
        if (equipTab == null)
        {
            return;
        }

        var legendTab = Garrevex.DataInstance<Garrevex.Tab_ShenWangZhanJiaLegendAttr>.Instance.GetDataById(seasonId * 100000 + vEquipItem.TabId);
        if (legendTab == null)
        {
            if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
                LogModule.DebugLog("vEquipItem.Component * 10000 + vEquipItem.TabId: " + (vEquipItem.Component * 10000 + vEquipItem.TabId));

            for (int i = 0; i < m_GridTr.childCount; i++)
            {
                m_GridTr.GetChild(i).gameObject.SetActive(false);
            }
            LegendAttrHeight -= 7;
            LegendAttrHeight += 10;
            m_Line.transform.localPosition = new Vector3(0, -LegendAttrHeight, 0);
            m_HideLine.transform.localPosition = new Vector3(0, -LegendAttrHeight, 0);
            return;
        }
        int practiceLevel = -1;

        ZhanJiaData zhanJiaData = GameManager.gameManager.PlayerDataPool.ZhanJiaData;

        // The current season is clamped to at least 1. The level is 0 in both branches, so
        // SetZhanJiaAttr always clears the range label and AddCombatPower stays zero.
        int seasonId2 = zhanJiaData.CurrSeasonId;
        if (seasonId2 < 1)
        {
            seasonId2 = 1;
            practiceLevel = 0;
        }
        else
        {
            practiceLevel = 0;
        }

        // Row filling mirrors InitZhanJiaMiracleAttr, passing the clamped season and level 0.
        for (int i = 0; i < m_GridTr.childCount; i++)
        {
            int nAttrId = -1, nAttrValue = -1;
            if (i < legendTab.AttrIdList.Count)
            {
                nAttrId = legendTab.AttrIdList[i];
                nAttrValue = legendTab.AttrValueList[i];
                SetZhanJiaAttr(m_GridTr.GetChild(i).gameObject, nAttrId, nAttrValue, vEquipItem.Component, practiceLevel, seasonId2, equipTab.Quality);
            }
            else
            {
                m_GridTr.GetChild(i).gameObject.SetActive(false);
            }
        }

        LegendAttrHeight -= 7;
        LegendAttrHeight += 10;
        m_Line.transform.localPosition = new Vector3(0, -LegendAttrHeight, 0);
        m_HideLine.transform.localPosition = new Vector3(0, -LegendAttrHeight, 0);
    }

    /// <summary>
    /// 显示神兽传奇属性
    /// </summary>
    public void InitMiracleAttr(Garrevex.WELTATROShenShouItem vEquipItem)
    {
        // Shows beast-gear legend attributes from the item's packed attribute list, colouring rows
        // by the item's star count.
        InitAttr();

        AddCombatPower = 0;
        BaseCombatPower = 0;
        m_TitleLab.text = StrDictionary.GetClientDictionaryString(1662199);
        m_RandomTitle.gameObject.SetActive(false);
        LegendAttrHeight = 28;
        m_Line.SetActive(true);

        // Looked up by vEquipItem.Id. A missing row returns after the reset, with no rows changed.
        Garrevex.Tab_ShenShouEquipBase equipTab = Garrevex.DataInstance<Garrevex.Tab_ShenShouEquipBase>.Instance.GetDataById(vEquipItem.Id);
        if (equipTab == null)
        {
            return;
        }
        // The id passed to SetAttr for range lookup is quality + 1000, with quality 0 promoted to
        // 1001. For example, quality 4 gives 1004, and qualities 0 and 1 both give 1001.
        int quality = equipTab.Quality + 1000;
        if (equipTab.Quality == 0)
        {
            quality++;
        }

        // isShow stays true only when the item has no attributes or the grid has no rows. In that
        // case the whole tooltip section is hidden below.
        bool isShow = true;
        for (int i = 0; i < m_AttrList.Count; i++)
        {
            if (i < vEquipItem.AttrAndValue.Count)
            {
                isShow = false;
                break;
            }
        }

        for (int i = 0; i < m_AttrList.Count; i++)
        {
            if (i < vEquipItem.AttrAndValue.Count)
            {
                // Each entry packs value * 10000 + attribute id. For example, 350012 gives id 12
                // (via % 10000) and combat-power value 35 (via / 10000).
                SetAttr(m_AttrList[i], m_RangeList[i], vEquipItem.AttrAndValue[i] % 10000, vEquipItem.AttrAndValue[i], false, true, quality);
                // The first StarCount rows get one colour and the remaining rows the other. For
                // example, StarCount 2 with four attributes colours rows 0 and 1 differently from
                // rows 2 and 3.
                if (i < vEquipItem.StarCount)
                {
                    m_AttrList[i].color = Utils.GetColorByString("c042dc");
                }
                else
                {
                    m_AttrList[i].color = Utils.GetColorByString("399ff6");
                }
                BaseCombatPower += MyUtility.CalcCombatPowerByAdd(vEquipItem.AttrAndValue[i] / 10000, vEquipItem.AttrAndValue[i] % 10000);
            }
            else
            {
                SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, false, true, quality);
            }
        }
        // An empty section subtracts 10 from the height and deactivates this whole component's
        // game object.
        if (isShow)
        {
            LegendAttrHeight -= 10;
            gameObject.SetActive(false);
        }
        m_Line.transform.localPosition = new Vector3(0, -LegendAttrHeight, 0);
        m_HideLine.transform.localPosition = new Vector3(0, -LegendAttrHeight, 0);
    }

    /// <summary>
    /// 显示神兽杀戮属性
    /// </summary>
    public void InitRandomMiracleAttr(Garrevex.Tab_ShenShouEquipBase vShenShouData)
    {
        // Shows the possible random attributes for a beast-gear table entry. The three rolls come
        // from an EquipTips row rather than from an item instance.
        InitAttr();

        AddCombatPower = 0;
        BaseCombatPower = 0;
        m_TitleLab.text = StrDictionary.GetClientDictionaryString(1662199);
        m_RandomTitle.gameObject.SetActive(false);
        LegendAttrHeight = 28;
        m_Line.SetActive(true);

        if (vShenShouData == null)
        {
            return;
        }

        // Tips key example: component 3 and quality 5 give (10 + 3) * 100 + 5 = 1305.
        int tipsId = (10 + vShenShouData.Component) * 100 + vShenShouData.Quality;

        Garrevex.Tab_EquipTips equipTipsData = Garrevex.DataInstance<Garrevex.Tab_EquipTips>.Instance.GetDataById(tipsId);

        // Same quality-to-range-id rule as the beast legend path: quality + 1000, with 0 promoted
        // to 1001.
        int quality = vShenShouData.Quality + 1000;
        if (vShenShouData.Quality == 0)
        {
            quality++;
        }

        // Without an EquipTips row no label is touched, and only the divider is repositioned.
        if (equipTipsData != null)
        {
            // For quality at or above Gold the random title text is set. The title object was made
            // inactive above, and this method does not reactivate it.
            if (vShenShouData.Quality >= (int)ItemQualityColor.Gold)
            {
                m_RandomTitle.text = StrDictionary.GetClientDictionaryString(1662201);
            }


            // Quality up to Gold shows the first three tip entries plainly. Quality above Gold
            // also swaps one dictionary string for another in each row.
            if (vShenShouData.Quality <= (int)ItemQualityColor.Gold)
            {
                for (int i = 0; i < m_AttrList.Count; i++)
                {
                    // Only rows 0 to 2 take data, so AttrValueList must hold at least three
                    // entries. Rows from index 3 on are hidden.
                    if (i < 3)
                    {
                        // The entry's low four digits are the attribute id. SetAttr is called in
                        // random mode, so the value is shown only when the range table has equal
                        // min and max.
                        SetAttr(m_AttrList[i], m_RangeList[i], equipTipsData.AttrValueList[i] % 10000, equipTipsData.AttrValueList[i], true, true, quality);
                        UIManager.SetLabelColor(m_AttrList[i], "[5fffb9ff]");
                    }
                    else
                    {
                        SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, true, true, quality);
                    }
                }
            }
            else
            {
                for (int i = 0; i < m_AttrList.Count; i++)
                {
                    if (i < 3)
                    {
                        SetAttr(m_AttrList[i], m_RangeList[i], equipTipsData.AttrValueList[i] % 10000, equipTipsData.AttrValueList[i], true, true, quality);
                        UIManager.SetLabelColor(m_AttrList[i], "[5fffb9ff]");
                        // Replaces every occurrence of dictionary string 1662202 in the built row
                        // text with string 1662203.
                        m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                    }
                    else
                    {
                        SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, true, true, quality);
                    }
                }
            }
        }

        // Rows added 28 each through SetAttr. For example, three rows give 28 + 3 * 28 = 112, so
        // the divider sits at y = -112.
        m_Line.transform.localPosition = new Vector3(0, -LegendAttrHeight, 0);
        m_HideLine.transform.localPosition = new Vector3(0, -LegendAttrHeight, 0);
    }

    /// <summary>
    /// 显示战宠传奇属性
    /// </summary>
    public void InitMiracleAttr(Garrevex.WELTATROWarPetEquipData vEquipItem)
    {
        // Shows war-pet gear star attributes. Nothing is shown until the item has at least one
        // star level.
        InitAttr();

        AddCombatPower = 0;
        BaseCombatPower = 0;
        m_TitleLab.text = StrDictionary.GetClientDictionaryString(1662199);
        m_RandomTitle.gameObject.SetActive(false);
        LegendAttrHeight = 28;
        m_Line.SetActive(true);


        // A missing equipment row returns after the reset, before any row or the divider is
        // changed.
        Garrevex.Tab_WarPetEquip equipTab = Garrevex.DataInstance<Garrevex.Tab_WarPetEquip>.Instance.GetDataById(vEquipItem.TabId);

        if (equipTab == null)
        {
            return;
        }

        bool isShow = true;

        // Star level 0 leaves isShow true, so the section is collapsed and hidden below.
        if (vEquipItem.StarLevel > 0)
        {
            isShow = false;
            // Star table key example: component 2 at star level 4 gives 2 * 1000 + 4 = 2004. A
            // missing row returns before the divider is repositioned.
            Tab_WarPetEquipStarLevelUp tabData = Garrevex.DataInstance<Tab_WarPetEquipStarLevelUp>.Instance.GetDataById(vEquipItem.Component * 1000 + vEquipItem.StarLevel);
            if (tabData == null)
            {
                return;
            }

            // Row i shows the i-th star attribute. AttrValList is read in parallel with
            // AttrIdList, and rows beyond the list are hidden.
            for (int i = 0; i < m_AttrList.Count; i++)
            {
                if (i < tabData.AttrIdList.Count)
                {
                    SetWarPetEquipAttr(m_AttrList[i], m_RangeList[i], tabData.AttrIdList[i], tabData.AttrValList[i], false, true);

                    // Stars 1 to 3 colour every row "399ff6", and stars 6 and up colour every row
                    // "c042dc".
                    if (vEquipItem.StarLevel <= 3)    //一星至三星时
                    {
                        m_AttrList[i].color = Utils.GetColorByString("399ff6");
                    }
                    else if (vEquipItem.StarLevel < 6)  //四环五星时 显示蓝色属性为 余数
                    {
                        // For stars 4 and 5 the first StarLevel % 3 rows get "c042dc". Star 4
                        // marks one row and star 5 marks two.
                        if (i < vEquipItem.StarLevel % 3)
                        {
                            m_AttrList[i].color = Utils.GetColorByString("c042dc");
                        }
                        else
                        {
                            m_AttrList[i].color = Utils.GetColorByString("399ff6");
                        }
                    }
                    else if (vEquipItem.StarLevel >= 6) //六星满星 显示的是紫色属性
                    {
                        m_AttrList[i].color = Utils.GetColorByString("c042dc");
                    }
                    // Unlike the packed paths, the value and id come from separate lists and are
                    // passed as (value, id).
                    BaseCombatPower += MyUtility.CalcCombatPowerByAdd(tabData.AttrValList[i], tabData.AttrIdList[i]);
                }
                else
                {
                    SetWarPetEquipAttr(m_AttrList[i], m_RangeList[i], -1, -1, false, true);
                }
            }
        }
        // Hidden only when the star level was 0. A star table row with an empty list still leaves
        // the section visible at the base height.
        if (isShow)
        {
            LegendAttrHeight -= 10;
            gameObject.SetActive(false);
        }
        m_Line.transform.localPosition = new Vector3(0, -LegendAttrHeight, 0);
        m_HideLine.transform.localPosition = new Vector3(0, -LegendAttrHeight, 0);
    }

    /// <summary>
    /// 显示战宠杀戮属性
    /// </summary>
    public void InitRandomMiracleAttr(Garrevex.Tab_WarPetEquip vShenShouData)
    {
        // War-pet counterpart of the beast random-attribute view, using a different EquipTips key.
        InitAttr();
        AddCombatPower = 0;
        BaseCombatPower = 0;
        m_TitleLab.text = StrDictionary.GetClientDictionaryString(1662199);
        m_RandomTitle.gameObject.SetActive(false);
        LegendAttrHeight = 28;
        m_Line.SetActive(true);

        if (vShenShouData == null)
        {
            return;
        }

        // Key example: component 2 and quality 5 give 30000 + 2 * 1000 + 5 = 32005.
        int tipsId = 30000 + vShenShouData.Component * 1000 + vShenShouData.Quality;
        Garrevex.Tab_EquipTips equipTipsData = Garrevex.DataInstance<Garrevex.Tab_EquipTips>.Instance.GetDataById(tipsId);
        int quality = vShenShouData.Quality + 1000;
        if (vShenShouData.Quality == 0)
        {
            quality++;
        }
        // The branch shape matches the beast version: a title above Gold, and above Gold also the
        // string replacement in the first three rows.
        if (equipTipsData != null)
        {
            if (vShenShouData.Quality >= (int)ItemQualityColor.Gold)
            {
                m_RandomTitle.text = StrDictionary.GetClientDictionaryString(1662201);
            }


            if (vShenShouData.Quality <= (int)ItemQualityColor.Gold)
            {

                for (int i = 0; i < m_AttrList.Count; i++)
                {
                    if (i < 3)
                    {
                        // Reads AttrValueList[0..2], so the tips row needs at least three entries.
                        SetAttr(m_AttrList[i], m_RangeList[i], equipTipsData.AttrValueList[i] % 10000, equipTipsData.AttrValueList[i], true, true, quality);
                        UIManager.SetLabelColor(m_AttrList[i], "[5fffb9ff]");
                    }
                    else
                    {
                        SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, true, true, quality);
                    }
                }
            }
            else
            {
                for (int i = 0; i < m_AttrList.Count; i++)
                {
                    if (i < 3)
                    {
                        SetAttr(m_AttrList[i], m_RangeList[i], equipTipsData.AttrValueList[i] % 10000, equipTipsData.AttrValueList[i], true, true, quality);
                        UIManager.SetLabelColor(m_AttrList[i], "[5fffb9ff]");
                        m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                    }
                    else
                    {
                        SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, true, true, quality);
                    }
                }
            }

        }

        m_Line.transform.localPosition = new Vector3(0, -LegendAttrHeight, 0);
        m_HideLine.transform.localPosition = new Vector3(0, -LegendAttrHeight, 0);
    }

    /// <summary>
    /// 功能描述: 显示装备传奇属性
    /// </summary>
    /// <param name="vEquipItem">装备CItem索引</param>
    public void Init(Games.Item.CItem vEquipItem, bool bIsEnd)
    {
        // Shows an equipment item's legend attributes from ArtifactAttrList. Which slice of the
        // list is shown depends on whether the item is ShenZhuang and on its quality.
        InitAttr();

        AddCombatPower = 0;
        BaseCombatPower = 0;
        m_TitleLab.text = StrDictionary.GetClientDictionaryString(1662199);
        m_RandomTitle.gameObject.SetActive(false);
        LegendAttrHeight = 28;
        m_Line.SetActive(true);

        // A null item or a null artifact list leaves every row as it was and only repositions the
        // divider.
        if (vEquipItem != null && vEquipItem.ArtifactAttrList != null)
        {
            int nAttrCount = vEquipItem.ArtifactAttrList.Count;
            // ShenZhuang items use an offset slice of ArtifactAttrList, while other items use the
            // list from index 0.
            if (vEquipItem.GetEquipAttrTab.IsShenZhuang)
            {
                // At RedGold quality or above the three legend rows read entries 3 to 5. Below
                // that they read entries 2 to 4. Rows whose entry is out of range are hidden.
                if (vEquipItem.GetQuality() >= (int)ItemQualityColor.RedGold)
                {
                    for (int i = 0; i < m_AttrList.Count; i++)
                    {
                        if (i < 3 && (i + 3) < nAttrCount)
                        {
                            // The id comes from the low three digits and the value from above four
                            // digits. For example, 250012 gives id 12 and combat-power value 25.
                            SetAttr(m_AttrList[i], m_RangeList[i], vEquipItem.ArtifactAttrList[i + 3] % 1000, vEquipItem.ArtifactAttrList[i + 3]);
                            // The colour for row i is chosen by the ColorManager from the item and
                            // the row index.
                            UIManager.SetLabelColor(m_AttrList[i], GameManager.Instance.ColorManager.GetShenZhuangMiracleAttrColor(vEquipItem, i));
                            BaseCombatPower += MyUtility.CalcCombatPowerByAdd(vEquipItem.ArtifactAttrList[i + 3] / 10000, vEquipItem.ArtifactAttrList[i + 3] % 1000);
                        }
                        else
                        {
                            SetAttr(m_AttrList[i], m_RangeList[i], -1, -1);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < m_AttrList.Count; i++)
                    {
                        // Same as the RedGold slice but shifted down by one. For example, with
                        // five artifact entries rows 0 to 2 read entries 2, 3 and 4.
                        if (i < 3 && (i + 2) < nAttrCount)
                        {
                            SetAttr(m_AttrList[i], m_RangeList[i], vEquipItem.ArtifactAttrList[i + 2] % 1000, vEquipItem.ArtifactAttrList[i + 2]);
                            UIManager.SetLabelColor(m_AttrList[i], GameManager.Instance.ColorManager.GetShenZhuangMiracleAttrColor(vEquipItem, i));
                            BaseCombatPower += MyUtility.CalcCombatPowerByAdd(vEquipItem.ArtifactAttrList[i + 2] / 10000, vEquipItem.ArtifactAttrList[i + 2] % 1000);
                        }
                        else
                        {
                            SetAttr(m_AttrList[i], m_RangeList[i], -1, -1);
                        }
                    }
                }
            }
            else
            {
                // Regular items show one row per artifact entry, up to the number of grid rows.
                for (int i = 0; i < m_AttrList.Count; i++)
                {
                    if (i < nAttrCount)
                    {
                        // The range id is quality * 100 + JieLvl. For example, quality 6 and
                        // JieLvl 8 give 608, and SetAttr looks that id up in Tab_EquipAttrValue
                        // for the min~max text.
                        SetAttr(m_AttrList[i], m_RangeList[i], vEquipItem.ArtifactAttrList[i] % 10000, vEquipItem.ArtifactAttrList[i], false, true, vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                        // Both the value and range labels of row i are coloured by item quality
                        // and row index.
                        UIManager.SetEquipExAttrColorByQuality(m_AttrList[i], vEquipItem, i);
                        UIManager.SetEquipExAttrColorByQuality(m_RangeList[i], vEquipItem, i);
                        BaseCombatPower += MyUtility.CalcCombatPowerByAdd(vEquipItem.ArtifactAttrList[i] / 10000, vEquipItem.ArtifactAttrList[i] % 10000);
                    }
                    else
                    {
                        SetAttr(m_AttrList[i], m_RangeList[i], -1, -1);
                    }
                }
            }

        }

        m_Line.transform.localPosition = new Vector3(0, -LegendAttrHeight, 0);
        m_HideLine.transform.localPosition = new Vector3(0, -LegendAttrHeight, 0);
    }


    /// <summary>
    /// 显示杀戮属性
    /// </summary>
    /// <param name="vEquipItem"></param>
    public void InitRandomMiracleAttr(Games.Item.CItem vEquipItem)
    {
        // Shows the random attributes an equipment item can roll. The item must be non-null, since
        // it is dereferenced at once. This method does not set the main title or m_Line's active
        // state.
        InitAttr();
        AddCombatPower = 0;
        BaseCombatPower = 0;
        // Unlike the other random views, the random title is shown here. Its text is set only when
        // a tips row is found.
        m_RandomTitle.gameObject.SetActive(true);

        LegendAttrHeight = 28;

        int tipsId = -1;
        // ShenZhuang and regular items use separate EquipTips key schemes and separate row
        // layouts.
        if (vEquipItem.GetEquipAttrTab.IsShenZhuang)
        {
            if (vEquipItem.GetQuality() >= (int)ItemQualityColor.RedGold)
            {
                // Key example: quality 6, JieLvl 3, component 4 give (6 + 10) * 10000 + 3 * 100 +
                // 4 = 160304.
                tipsId = ((vEquipItem.GetQuality() + 10) * 10000 + vEquipItem.GetEquipAttrTab.JieLvl * 100 + vEquipItem.GetEquipAttrTab.Component);
            }
            else
            {
                // Below RedGold the JieLvl term is dropped. For example, quality 4 and component 2
                // give 140002.
                tipsId = ((vEquipItem.GetQuality() + 10) * 10000 + vEquipItem.GetEquipAttrTab.Component);
            }
            Garrevex.Tab_EquipTips equipTipsData = Garrevex.DataInstance<Garrevex.Tab_EquipTips>.Instance.GetDataById(tipsId);
            if (equipTipsData != null)
            {
                m_RandomTitle.text = StrDictionary.GetClientDictionaryString(1662206);
                // This branch tests the common item table's quality, while the key above used
                // GetQuality().
                if (vEquipItem.GetCommonItemTab.Quality >= (int)ItemQualityColor.RedGold)
                {
                    // A StarCount of 3 or more switches the rows to the "fc70ff" colour; fewer
                    // stars use "5FFFB9".
                    if (vEquipItem.GetEquipAttrTab.StarCount >= 3)
                    {
                        for (int i = 0; i < m_AttrList.Count; i++)
                        {
                            if (i < 3)
                            {
                                // RedGold ShenZhuang rows read tip entries 3 to 5, so the tips row
                                // needs six entries. The range id is 30000 + quality * 100 +
                                // JieLvl; for example, quality 6 and JieLvl 3 give 30603.
                                SetAttr(m_AttrList[i], m_RangeList[i], equipTipsData.AttrValueList[i + 3] % 1000, equipTipsData.AttrValueList[i + 3], true, true, 30000 + vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                                UIManager.SetLabelColor(m_AttrList[i], "[fc70ffff]");
                                UIManager.SetLabelColor(m_RangeList[i], "[fc70ffff]");
                                m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                            }
                            else
                            {
                                SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, true);
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < m_AttrList.Count; i++)
                        {
                            if (i < 3)
                            {
                                SetAttr(m_AttrList[i], m_RangeList[i], equipTipsData.AttrValueList[i + 3] % 1000, equipTipsData.AttrValueList[i + 3], true, true, 30000 + vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                                UIManager.SetLabelColor(m_AttrList[i], "[5FFFB9ff]");
                                UIManager.SetLabelColor(m_RangeList[i], "[5FFFB9ff]");
                                m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                            }
                            else
                            {
                                SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, true);
                            }
                        }
                    }

                }
                else if (vEquipItem.GetCommonItemTab.Quality >= (int)ItemQualityColor.Purple)
                {
                    if (vEquipItem.GetEquipAttrTab.StarCount >= 3)
                    {
                        for (int i = 0; i < m_AttrList.Count; i++)
                        {
                            if (i < 3)
                            {
                                // Purple-to-below-RedGold ShenZhuang rows read entries 2 to 4
                                // instead.
                                SetAttr(m_AttrList[i], m_RangeList[i], equipTipsData.AttrValueList[i + 2] % 1000, equipTipsData.AttrValueList[i + 2], true, true, 30000 + vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                                UIManager.SetLabelColor(m_AttrList[i], "[fc70ffff]");
                                UIManager.SetLabelColor(m_RangeList[i], "[fc70ffff]");
                                // This ColorManager colour is applied after the fixed colour and
                                // replaces it on the value label. The range label keeps the fixed
                                // colour.
                                UIManager.SetLabelColor(m_AttrList[i], GameManager.Instance.ColorManager.GetShenZhuangMiracleAttrColor(vEquipItem, i));
                                m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                            }
                            else
                            {
                                SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, true);
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < m_AttrList.Count; i++)
                        {
                            if (i < 3)
                            {
                                SetAttr(m_AttrList[i], m_RangeList[i], equipTipsData.AttrValueList[i + 2] % 1000, equipTipsData.AttrValueList[i + 2], true, true, 30000 + vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                                UIManager.SetLabelColor(m_AttrList[i], "[5FFFB9ff]");
                                UIManager.SetLabelColor(m_RangeList[i], "[5FFFB9ff]");
                                // The replacement runs only with three or more stars, so in this
                                // fewer-stars branch the text is left unchanged.
                                if (vEquipItem.GetEquipAttrTab.StarCount >= 3)
                                {
                                    m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                                }
                            }
                            else
                            {
                                SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, true);
                            }
                        }
                    }
                }
            }
            else
            {
                tipsId = -1;
            }
        }
        else
        {
            // Regular item keys have no +10 offset. For example, quality 6, JieLvl 3, component 4
            // give 60304.
            if (vEquipItem.GetQuality() >= (int)ItemQualityColor.RedGold)
            {
                tipsId = (vEquipItem.GetQuality() * 10000 + vEquipItem.GetEquipAttrTab.JieLvl * 100 + vEquipItem.GetEquipAttrTab.Component);
            }
            else
            {
                // Below RedGold: quality * 100 + component. For example, quality 4 and component 2
                // give 402.
                tipsId = (vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.Component);
            }
            Garrevex.Tab_EquipTips equipTipsData = Garrevex.DataInstance<Garrevex.Tab_EquipTips>.Instance.GetDataById(tipsId);
            if (equipTipsData != null)
            {
                // The title text is chosen per quality. A quality not listed keeps whatever text
                // the label already had.
                switch (vEquipItem.GetCommonItemTab.Quality)
                {
                    case (int)ItemQualityColor.Purple:
                        m_RandomTitle.text = StrDictionary.GetClientDictionaryString(1662204);
                        break;
                    case (int)ItemQualityColor.Orange:
                        m_RandomTitle.text = StrDictionary.GetClientDictionaryString(1662205);
                        break;
                    case (int)ItemQualityColor.Gold:
                        m_RandomTitle.text = StrDictionary.GetClientDictionaryString(1662201);
                        break;
                    case (int)ItemQualityColor.RedGold:
                    case (int)ItemQualityColor.RedGoldStar:
                    case (int)ItemQualityColor.RedGoldShareDamage:
                    case (int)ItemQualityColor.RedGoldDeans:
                        m_RandomTitle.text = StrDictionary.GetClientDictionaryString(1662207);
                        break;
                }
                // Purple, Orange and Gold show three rows. The RedGold family adds a leading row.
                // Any other quality leaves the rows untouched.
                switch (vEquipItem.GetCommonItemTab.Quality)
                {
                    case (int)ItemQualityColor.Purple:
                    case (int)ItemQualityColor.Orange:
                    case (int)ItemQualityColor.Gold:
                        // Star count only changes the colour. The string replacement is applied in
                        // both branches because its inner test repeats the same condition.
                        if (vEquipItem.GetEquipAttrTab.StarCount >= 3)
                        {
                            for (int i = 0; i < m_AttrList.Count; i++)
                            {
                                if (i < 3)
                                {
                                    // Rows 0 to 2 read tip entries 0 to 2. Range ids use quality *
                                    // 100 + JieLvl without the 30000 offset used for ShenZhuang.
                                    SetAttr(m_AttrList[i], m_RangeList[i], equipTipsData.AttrValueList[i] % 10000, equipTipsData.AttrValueList[i], true, true, vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                                    UIManager.SetLabelColor(m_AttrList[i], "[FC70FFff]");
                                    UIManager.SetLabelColor(m_RangeList[i], "[FC70FFff]");
                                    if (vEquipItem.GetEquipAttrTab.StarCount >= 3)
                                    {
                                        m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                                    }
                                }
                                else
                                {
                                    SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, true, true, vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < m_AttrList.Count; i++)
                            {
                                if (i < 3)
                                {
                                    SetAttr(m_AttrList[i], m_RangeList[i], equipTipsData.AttrValueList[i] % 10000, equipTipsData.AttrValueList[i], true, true, vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                                    UIManager.SetLabelColor(m_AttrList[i], "[5FFFB9ff]");
                                    UIManager.SetLabelColor(m_RangeList[i], "[5FFFB9ff]");
                                    if (vEquipItem.GetEquipAttrTab.StarCount >= 3)
                                    {
                                        m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                                    }
                                }
                                else
                                {
                                    SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, true, true, vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                                }
                            }
                        }
                        break;
                    case (int)ItemQualityColor.RedGold:
                    case (int)ItemQualityColor.RedGoldStar:
                    case (int)ItemQualityColor.RedGoldShareDamage:
                    case (int)ItemQualityColor.RedGoldDeans:
                        // RedGold layout: row 0 shows tip entry 3 in "ECD77B", and rows 1 to 3
                        // show entries 0 to 2. The tips row therefore needs at least four entries.
                        if (vEquipItem.GetEquipAttrTab.StarCount >= 3)
                        {
                            SetAttr(m_AttrList[0], m_RangeList[0], equipTipsData.AttrValueList[3] % 10000, equipTipsData.AttrValueList[3], true, true, vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                            UIManager.SetLabelColor(m_AttrList[0], "[ECD77Bff]");
                            UIManager.SetLabelColor(m_RangeList[0], "[ECD77Bff]");
                            m_AttrList[0].text = m_AttrList[0].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                            // Row i reads entry i - 1, so rows 1, 2 and 3 map to entries 0, 1 and
                            // 2. Rows from index 4 on are hidden.
                            for (int i = 1; i < m_AttrList.Count; i++)
                            {
                                if (i < 4)
                                {
                                    SetAttr(m_AttrList[i], m_RangeList[i], equipTipsData.AttrValueList[i - 1] % 10000, equipTipsData.AttrValueList[i - 1], true, true, vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                                    UIManager.SetLabelColor(m_AttrList[i], "[FC70FFff]");
                                    UIManager.SetLabelColor(m_RangeList[i], "[FC70FFff]");
                                    m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                                }
                                else
                                {
                                    SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, true, true, vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                                }
                            }
                        }
                        else
                        {
                            SetAttr(m_AttrList[0], m_RangeList[0], equipTipsData.AttrValueList[3] % 10000, equipTipsData.AttrValueList[3], true, true, vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                            UIManager.SetLabelColor(m_AttrList[0], "[ECD77Bff]");
                            UIManager.SetLabelColor(m_RangeList[0], "[ECD77Bff]");
                            m_AttrList[0].text = m_AttrList[0].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                            for (int i = 1; i < m_AttrList.Count; i++)
                            {
                                if (i < 4)
                                {
                                    SetAttr(m_AttrList[i], m_RangeList[i], equipTipsData.AttrValueList[i - 1] % 10000, equipTipsData.AttrValueList[i - 1], true, true, vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                                    UIManager.SetLabelColor(m_AttrList[i], "[5FFFB9ff]");
                                    UIManager.SetLabelColor(m_RangeList[i], "[5FFFB9ff]");
                                    m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                                }
                                else
                                {
                                    SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, true, true, vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                                }
                            }
                        }
                        break;
                }
            }
            else
            {
                tipsId = -1;
            }
        }

        // The divider follows the height built up by SetAttr. No fixed adjustment is added in this
        // view.
        m_Line.transform.localPosition = new Vector3(0, -LegendAttrHeight, 0);
        m_HideLine.transform.localPosition = new Vector3(0, -LegendAttrHeight, 0);
    }


    /// <summary>
    /// Fills one grid child with an armour legend attribute and, when a refinement level is given,
    /// the matching refinement bonus in its range label. A negative id hides the whole child.
    /// </summary>
    private void SetZhanJiaAttr(GameObject vBaseObj, int nId, int nValue, int nComponent, int nQHLvl, int seasonId, int quality)
    {
        if (nId < 0)
        {
            vBaseObj.SetActive(false);
            return;
        }

        vBaseObj.SetActive(true);

        // Each shown armour row adds 25, not the 28 used by SetAttr.
        LegendAttrHeight += 25;

        UILabel Value = vBaseObj.transform.Find("value").GetComponent<UILabel>();
        UILabel Range = vBaseObj.transform.Find("range").GetComponent<UILabel>();

        // The value colour is derived from the equipment quality through Utils.GetColorByString
        // with a null colour string.
        Value.color = Utils.GetColorByString(null, true, quality);

        // The pooled builder must be returned with Recycle after ToString. Using it after Recycle
        // would share it with other callers.
        StringBuilder attrStr = MyStrBuilder.Get();
        attrStr.Append(StrDictionary.GetClientDictionaryString(nId));
        attrStr.Append("+");

        // The raw value and id are formatted separately here; they are not a packed number.
        attrStr.Append(UIManager.GetAttrValueTxt(nValue, (EPropertyType)nId, 0));

        string strAttr = attrStr.ToString();
        MyStrBuilder.Recycle(attrStr);

        UIManager.SetLabel(Value, strAttr);

        // Every shown row counts toward BaseCombatPower, even when no refinement bonus follows.
        BaseCombatPower += MyUtility.CalcCombatPowerByAdd(nValue, nId);

        bool isShow = false;
        // Level 0 or below (no season record, or the display-only path) clears the range label and
        // skips the practice lookup.
        if (nQHLvl <= 0)
        {
            Range.text = string.Empty;
            return;
        }

        // Practice key example: season 3, component 2, level 5 give 3 * 100000 + 2 * 1000 + 5 =
        // 302005.
        var practiceTab = Garrevex.DataInstance<Garrevex.Tab_ShenWangZhanJiaPracticeLevelUp>.Instance.GetDataById(seasonId * 100000 + nComponent * 1000 + nQHLvl);
        if (practiceTab != null)
        {
            // The loop has no break. If an id appears more than once, each match adds to
            // AddCombatPower and the last match's text stays in the range label.
            for (int i = 0; i < practiceTab.LegendAttrIdList.Count; i++)
            {
                if (nId == practiceTab.LegendAttrIdList[i])
                {
                    string strValue = UIManager.GetAttrValueTxt(practiceTab.LegendAttrValueList[i], (EPropertyType)practiceTab.LegendAttrIdList[i], 0);

                    AddCombatPower += MyUtility.CalcCombatPowerByAdd(practiceTab.LegendAttrValueList[i], nId);

                    StringBuilder sb = MyStrBuilder.Get();

                    sb.Append("[");
                    // The bracketed prefix is the first six characters of dictionary entry 3737,
                    // so that entry must be at least six characters long or Substring throws.
                    sb.Append(DataInstance<Tab_StrDictionary>.Instance.GetDataById(3737).StrDictionary.Substring(0, 6));
                    sb.Append("]");
                    sb.Append("(精煉+");
                    sb.Append(strValue);
                    sb.Append(")");
                    strAttr = sb.ToString();
                    MyStrBuilder.Recycle(sb);

                    UIManager.SetLabel(Range, strAttr);
                    isShow = true;
                }
            }
            // A practice row that has no bonus for this attribute clears the range label.
            if (!isShow)
            {
                Range.text = string.Empty;
                return;
            }
        }
        else
        {
            Range.text = string.Empty;
        }
    }

    /// <summary>
    /// 功能描述: 设置具体属性
    /// </summary>
    /// <param name="vLabel">label</param>
    /// <param name="vRange">Range</param>
    /// <param name="nAttrId">属性Id</param>
    /// <param name="nAttrValue">属性值</param>
    private void SetAttr(UILabel vLabel, UILabel vRange, int nAttrId, int nAttrValue, bool bIsRandom = false, bool bIsLegend = true, int nEquipAttrValueId = -1)
    {
        // Fills one value/range label pair. A negative id hides both labels. Otherwise the label
        // shows the optional random prefix, the attribute name and a signed value, and the range
        // label shows min~max from Tab_EquipAttrValue when the range id has a row for this
        // attribute.
        if (nAttrId < 0)
        {
            vLabel.gameObject.SetActive(false);
            vRange.gameObject.SetActive(false);
            return;
        }

        vLabel.gameObject.SetActive(true);
        vRange.gameObject.SetActive(true);

        // The legend flag picks which running height grows; each row adds 28.
        if (bIsLegend)
        {
            LegendAttrHeight += 28;
        }
        else
        {
            XiLianAttrHeight += 28;
        }

        StringBuilder attrStr = MyStrBuilder.Get();
        // The range text is cleared first so a row reused from an earlier call does not keep stale
        // range text.
        vRange.text = "";

        // Random rows get the dictionary prefix 1662209 and, by default, no value. The value is
        // added later only for a fixed range.
        if (bIsRandom)
        {
            attrStr.Append(StrDictionary.GetClientDictionaryString(1662209));
        }

        attrStr.Append(StrDictionary.GetClientDictionaryString(nAttrId));

        if (!bIsRandom)
        {
            // MoveSpeedRateAdd is written with a minus sign; every other attribute uses plus. The
            // formatter receives the packed id-and-value number.
            if (nAttrId == (int)EPropertyType.MoveSpeedRateAdd)
            {
                attrStr.Append("-");
                attrStr.Append(UIManager.GetAttrValueTxtByAttrAndValue(nAttrValue));
            }
            else
            {
                attrStr.Append("+");
                attrStr.Append(UIManager.GetAttrValueTxtByAttrAndValue(nAttrValue));
            }
        }

        // nEquipAttrValueId defaults to -1 when callers pass no range id. Only a matching table
        // row produces range text.
        Garrevex.Tab_EquipAttrValue equipAttrValueTab = Garrevex.DataInstance<Garrevex.Tab_EquipAttrValue>.Instance.GetDataById(nEquipAttrValueId);
        if (equipAttrValueTab != null)
        {
            for (int i = 0; i < equipAttrValueTab.AttrIdList.Count; i++)
            {
                // Only the first entry whose id matches is examined. Every branch ends the loop
                // after it.
                if (equipAttrValueTab.AttrIdList[i] == nAttrId)
                {
                    // A real range is formatted from two packed numbers, value * 10000 + id. For
                    // example, min 20 and max 50 for id 12 format 200012 and 500012 as "
                    // (20~50)"-style text.
                    if (equipAttrValueTab.MaxAttrValueList[i] > equipAttrValueTab.AttrValueList[i])
                    {
                        vRange.text = string.Format(" ({0}~{1})", UIManager.GetAttrValueTxtByAttrAndValue(equipAttrValueTab.AttrValueList[i] * 10000 + equipAttrValueTab.AttrIdList[i]),
                                             UIManager.GetAttrValueTxtByAttrAndValue(equipAttrValueTab.MaxAttrValueList[i] * 10000 + equipAttrValueTab.AttrIdList[i]));
                        break;
                    }
                    else if (equipAttrValueTab.MaxAttrValueList[i] == equipAttrValueTab.AttrValueList[i] && bIsRandom)
                    {
                        // Fixed range (min equals max) in random mode: the value is shown inline,
                        // because random rows left it out earlier.
                        if (nAttrId == (int)EPropertyType.MoveSpeedRateAdd)
                        {
                            attrStr.Append("-");
                            attrStr.Append(UIManager.GetAttrValueTxtByAttrAndValue(nAttrValue));
                        }
                        else
                        {
                            attrStr.Append("+");
                            attrStr.Append(UIManager.GetAttrValueTxtByAttrAndValue(nAttrValue));
                        }
                        break;
                    }
                    break;
                }
            }
        }
        // The builder is converted before Recycle, so the label gets its own string.
        string strAttr = attrStr.ToString();
        MyStrBuilder.Recycle(attrStr);
        vLabel.text = strAttr;
    }

    /// <summary>
    /// 战宠装备
    /// </summary>
    private void SetWarPetEquipAttr(UILabel vLabel, UILabel vRange, int nAttrId, int nAttrValue, bool bIsRandom = false, bool bIsLegend = true)
    {
        // War-pet variant of SetAttr. It has the same hide rule and the same +28 height, but no
        // range lookup, and it formats the raw value with the id passed separately.
        if (nAttrId < 0)
        {
            vLabel.gameObject.SetActive(false);
            vRange.gameObject.SetActive(false);
            return;
        }

        vLabel.gameObject.SetActive(true);
        vRange.gameObject.SetActive(true);

        if (bIsLegend)
        {
            LegendAttrHeight += 28;
        }
        else
        {
            XiLianAttrHeight += 28;
        }

        // Built with plain string concatenation rather than the pooled builder. The range label is
        // only cleared, never filled.
        string strAttr = "";
        vRange.text = "";
        if (bIsRandom)
        {
            strAttr += StrDictionary.GetClientDictionaryString(1662209);
        }

        strAttr += StrDictionary.GetClientDictionaryString(nAttrId);

        // As in SetAttr, random rows omit the value and MoveSpeedRateAdd takes a minus sign.
        if (!bIsRandom)
        {
            if (nAttrId == (int)EPropertyType.MoveSpeedRateAdd)
            {
                strAttr = strAttr + "-" + UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId, 0);
            }
            else
            {
                strAttr = strAttr + "+" + UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId, 0);
            }

        }

        vLabel.text = strAttr;

    }

    /// <summary>
    /// 功能描述: 设置属性前缀‘Label’颜色
    /// </summary>
    /// <param name="vLabel">Label</param>
    /// <param name="nQuality">品质</param>
    private void SetLabelColor(UILabel vLabel, int nQuality)
    {
        // Maps quality 1 to 5 to the AttrQuality constants. Any other value leaves the label's
        // colour unchanged.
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
    /// 隐藏上分割线的函数
    /// 使用场景:第一次使用多个传奇属性提示框, 若不使用, 则不隐藏
    /// </summary>
    public void HideLine()
    {
        // Most Init* methods set m_Line active again, and the OldGod ones set it from isCoompound.
        // To keep the line hidden, call this after the Init call.
        m_Line.SetActive(false);
    }

    /// <summary>
    /// 设置洗练属性
    /// </summary>
    /// <param name="vAttrList"></param>
    public void InitXiLianAttr(List<long> vAttrList)
    {
        // Shows refine attributes from a list of packed longs, colouring each shown row "34BA45"
        // and summing their combat power into AddCombatPower.
        InitAttr();

        // Refine rows use title string 1662208, and the random title is hidden.
        m_TitleLab.text = StrDictionary.GetClientDictionaryString(1662208);
        m_RandomTitle.gameObject.SetActive(false);

        // Only XiLianAttrHeight is reset here. SetAttr is called with the legend flag off, so
        // LegendAttrHeight is left as it was.
        XiLianAttrHeight = 28;
        AddCombatPower = 0;
        BaseCombatPower = 0;
        for (int i = 0; i < m_AttrList.Count; i++)
        {
            if (i < vAttrList.Count)
            {
                // Decoding example: 123456 gives id (123456 % 1000) / 10 = 45 and value 123456 /
                // 10 = 12345. The value is then passed to SetAttr as the packed number to format.
                int attrId = (int)(vAttrList[i] % 1000 / 10);
                int attrValue = (int)(vAttrList[i] / 10);


                // Colours are set before SetAttr. SetAttr changes only text and active state, so
                // the colours stay.
                m_AttrList[i].color = Utils.GetColorByString("34BA45");
                m_RangeList[i].color = Utils.GetColorByString("34BA45");
                SetAttr(m_AttrList[i], m_RangeList[i], attrId, attrValue, false, false);
                // Combat power uses the value divided by 100. For example, 12345 becomes 123,
                // paired with id 45.
                AddCombatPower += MyUtility.CalcCombatPowerByAdd(attrValue / 100, attrId);
            }
            else
            {
                SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, false, false);
            }

        }

        XiLianAttrHeight -= 10;

        XiLianAttrHeight += 10;

        // The divider follows the refine height. For example, two rows give 28 + 2 * 28 = 84, so
        // it sits at y = -84.
        m_Line.transform.localPosition = new Vector3(0, -XiLianAttrHeight, 0);
        m_HideLine.transform.localPosition = new Vector3(0, -XiLianAttrHeight, 0);
    }



    /// <summary>
    /// 显示杀戮属性
    /// </summary>
    /// <param name="vItemBase"></param>
    public void InitRandomMiracleAttr(Garrevex.Tab_OldGodItemBase vItemBase, bool isCoompound = false)
    {
        // Shows the random attributes for an OldGod table item. This method does not call
        // InitAttr, so Awake or an earlier Init call must already have bound the fields.
        AddCombatPower = 0;
        BaseCombatPower = 0;
        m_RandomTitle.gameObject.SetActive(true);
        // OldGod views start from 40 instead of 28. Each shown row then adds 25 through
        // SetThousandAttr.
        LegendAttrHeight = 40;

        m_TitleLab.text = StrDictionary.GetClientDictionaryString(1662199);
        m_RandomTitle.text = StrDictionary.GetClientDictionaryString(430046);

        // Key example: GodId 2, component 3, quality 5 give (400 + 2) * 1000 + 3 * 100 + 5 =
        // 402305.
        int tipsId = (400 + vItemBase.GodId) * 1000 + vItemBase.Component * 100 + vItemBase.Quality;

        Garrevex.Tab_EquipTips equipTipsData = Garrevex.DataInstance<Garrevex.Tab_EquipTips>.Instance.GetDataById(tipsId);
        if (equipTipsData != null)
        {

            for (int i = 0; i < m_AttrList.Count; i++)
            {
                // Entries of -1 or below are treated as empty, and their rows are hidden like rows
                // past the end of the list.
                if (i < equipTipsData.AttrValueList.Count && equipTipsData.AttrValueList[i] > -1)
                {
                    // The id is the low three digits. The full entry goes to the per-mille
                    // formatter, and the row's range label is left as it was.
                    SetThousandAttr(m_AttrList[i], i, equipTipsData.AttrValueList[i] % 1000, equipTipsData.AttrValueList[i], true, true);
                    UIManager.SetLabelColor(m_AttrList[i], "[34BA45]");
                    // At RedGold quality or above, dictionary string 1662202 in the row text is
                    // replaced with 1662203.
                    if (vItemBase.Quality >= (int)ItemQualityColor.RedGold)
                    {
                        m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                    }
                }
                else
                {
                    SetThousandAttr(m_AttrList[i], i, -1, -1, true, true);
                }
            }
        }
        m_Line.transform.localPosition = new Vector3(0, -LegendAttrHeight, 0);
        // isCoompound hides the divider. This method moves only m_Line, not m_HideLine.
        m_Line.SetActive(!isCoompound);
    }




    /// <summary>
    /// 功能描述: 显示装备传奇属性
    /// </summary>
    /// <param name="vEquipItem">装备CItem索引</param>
    public void InitMiracleAttr(Garrevex.WELTATROOldGodItemUnit vEquipItem, bool isCoompound = false)
    {

        // Shows an OldGod item's legend attributes. Like the random OldGod view, it relies on
        // fields bound earlier, because it skips InitAttr.
        AddCombatPower = 0;
        BaseCombatPower = 0;
        LegendAttrHeight = 40;

        m_RandomTitle.gameObject.SetActive(false);
        // A missing table row returns before the title or any row is set, so previous contents
        // remain.
        Garrevex.Tab_OldGodItemBase itemData = Garrevex.DataInstance<Garrevex.Tab_OldGodItemBase>.Instance.GetDataById(vEquipItem.Id);
        if (itemData == null)
        {
            return;
        }
        int value = 0;
        int id = 0;
        m_TitleLab.text = StrDictionary.GetClientDictionaryString(1662199);

        for (int i = 0; i < m_AttrList.Count; i++)
        {
            if (vEquipItem.AttrAndValue.Count > i)
            {
                // The low three digits are passed to SetAttrXingZhang in the attribute-id slot and
                // the rest in the value slot. For example, 45012 passes 12 as the id and 45 as the
                // value. Combat power receives the pair as (attribute value, attribute id).
                value = vEquipItem.AttrAndValue[i] % 1000;
                id = vEquipItem.AttrAndValue[i] / 1000;
                // Argument order here is (value, id) by variable name, the reverse of how
                // CalcCombatPowerByAdd is called just below.
                SetAttrXingZhang(m_AttrList[i], i, value, id, true);
                // Row colour comes from the ColorManager for this item and row index.
                UIManager.SetLabelColor(m_AttrList[i], GameManager.Instance.ColorManager.GetGuShenMiracleAttrColor(vEquipItem, i));
                BaseCombatPower += MyUtility.CalcCombatPowerByAdd(id, value);
            }
            else
            {
                SetAttrXingZhang(m_AttrList[i], i, -1, -1, true);
            }
        }

        m_Line.transform.localPosition = new Vector3(0, -LegendAttrHeight, 0);
        // Three rows give 40 + 3 * 25 = 115, so m_Line sits at y = -115 and is hidden when
        // isCoompound is true.
        m_Line.SetActive(!isCoompound);
    }

    /// <summary>
    /// 设置千分比具体属性
    /// </summary>
    /// <param name="vLabel">label</param>
    /// <param name="nAttrId">属性Id</param>
    /// <param name="nAttrValue">属性值</param>
    private void SetThousandAttr(UILabel vLabel, int index, int nAttrId, int nAttrValue, bool bIsMiracle, bool bIsRandom = false)
    {
        // Per-mille attribute row. A negative id hides the label and the range label at the same
        // index. Unlike SetAttr, it never sets the label active, so a row hidden by an earlier
        // call stays hidden.
        if (nAttrId < 0)
        {
            vLabel.gameObject.SetActive(false);
            m_RangeList[index].gameObject.SetActive(false);
            return;
        }
        // The miracle flag chooses the running height; each row adds 25.
        if (bIsMiracle)
        {
            LegendAttrHeight += 25;
        }
        else
        {
            XiLianAttrHeight += 25;
        }

        StringBuilder attrStr = MyStrBuilder.Get();
        if (bIsRandom)
        {
            attrStr.Append(StrDictionary.GetClientDictionaryString(1662209));
        }
        attrStr.Append(StrDictionary.GetClientDictionaryString(nAttrId));
        // The value is always shown, including in random mode. MoveSpeedRateAdd takes a minus
        // sign, and the packed entry goes to the per-mille formatter.
        if (nAttrId == (int)EPropertyType.MoveSpeedRateAdd)
        {
            attrStr.Append("-");
            attrStr.Append(UIManager.GetThousandAttrValueTxtByAttrAndValue(nAttrValue));
        }
        else
        {
            attrStr.Append("+");
            attrStr.Append(UIManager.GetThousandAttrValueTxtByAttrAndValue(nAttrValue));
        }
        string strAttr = attrStr.ToString();
        MyStrBuilder.Recycle(attrStr);
        vLabel.text = strAttr;
    }

    /// <summary>
    /// 设置星座属性
    /// </summary>
    private void SetAttrXingZhang(UILabel vLabel, int index, int nAttrId, int nAttrValue, bool bIsMiracle, bool bIsRandom = false)
    {
        // Same hide, height and sign rules as SetThousandAttr. The value is formatted directly
        // with GetAttrValueTxt, using nAttrId as the property type.
        if (nAttrId < 0)
        {
            vLabel.gameObject.SetActive(false);
            m_RangeList[index].gameObject.SetActive(false);
            return;
        }
        if (bIsMiracle)
        {
            LegendAttrHeight += 25;
        }
        else
        {
            XiLianAttrHeight += 25;
        }
        StringBuilder attrStr = MyStrBuilder.Get();
        if (bIsRandom)
        {
            attrStr.Append(StrDictionary.GetClientDictionaryString(1662209));
        }

        attrStr.Append(StrDictionary.GetClientDictionaryString(nAttrId));
        if (nAttrId == (int)EPropertyType.MoveSpeedRateAdd)
        {
            attrStr.Append("-");
            attrStr.Append(UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId, 0));
        }
        else
        {
            attrStr.Append("+");
            attrStr.Append(UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId, 0));
        }
        string strAttr = attrStr.ToString();
        MyStrBuilder.Recycle(attrStr);
        vLabel.text = strAttr;
    }
}
