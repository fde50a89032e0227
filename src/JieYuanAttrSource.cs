/*
 * Totals every attribute bonus the player currently gets from equipped JieYuan items, their suit
 * sets, slot resonance and soul stones, and shows the totals as text rows in a scroll view. Awake
 * binds the scene references and then runs Init through Start. Init calls the four Calc methods in
 * turn, and each adds into the shared nAttrDic map of attribute id to summed value, so a source
 * granting an id already present raises that entry instead of adding a row. Init then orders the
 * totals with Hp, HpPer and AttackPower first and the remaining ids ascending, and writes one
 * label per entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;

//天机仙匣来源提示界面

public class JieYuanAttrSource : ComponentBase
{
    /// <summary>
    /// Read from the player's data pool on every access, so each Calc method sees the current
    /// equipment rather than a copy taken earlier.
    /// </summary>
    private JieYuanData JieYuanData
    {
        get { return GameManager.gameManager.PlayerDataPool.JieYuanData; }
    }

    /// <summary>
    /// Running total per attribute id, filled by the Calc methods and read by Init. It is cleared
    /// only in OnDestroy, so running Init again on the same instance would add every source a
    /// second time.
    /// </summary>
    private Dictionary<int, int> nAttrDic = new Dictionary<int, int>();  // key, value
    /// <summary>
    /// Row template that Init clones for the second and later attributes; the first attribute
    /// reuses the grid's existing first child instead.
    /// </summary>
    private GameObject m_AttrLabelGo;

    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;

    /// <summary>
    /// Start is called directly here, so the list is built as soon as the component wakes, after
    /// InitInspector has bound the grid and template that Init uses.
    /// </summary>
    public override void Awake()
    {
        InitInspector();

        Start();
    }

    private void Start()
    {
        Init();
    }

    public override void OnDestroy()
    {
        // Drops the scene references and the accumulated totals when the panel is destroyed.
        m_AttrLabelGo = null;
        m_ScrollView = null;
        m_Grid = null;

        nAttrDic.Clear();
    }

    /// <summary>
    /// Binds by position in the inspector attribute list: object 0 carries the scroll view, object
    /// 1 the grid, object 2 is the row template, and button 0 closes the panel.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> list_go = attrList.m_lstGameObj;
        List<UIButton> list_btn = attrList.m_lstUIButton;

        m_ScrollView = list_go[0].GetComponent<UIScrollView>();
        m_Grid = list_go[1].GetComponent<UIGrid>();
        m_AttrLabelGo = list_go[2];

        list_btn[0].onClick.Add(new EventDelegate(CloseUI));
    }



    #region 属性
    /// <summary>
    /// Adds three sources for every equipped item: the base and special attributes from its
    /// Tab_JieYuanBase row, and the strengthening attributes for its component's current level. The
    /// level row is keyed as Component * 1000 + level, so component 3 at level 12 reads row 3012.
    /// Id and value lists are read in step by the same index, so each value list must be at least
    /// as long as its id list.
    /// </summary>
    private void CalcJieYuanAttr()
    {
        List<WELTATROJieYuanItemUnit> equiplist = JieYuanData.EquipList;
        for (int i = 0; i < equiplist.Count; i++)
        {
            WELTATROJieYuanItemUnit itemUnit = equiplist[i];
            // Empty equipment slots are held as null entries and skipped.
            if (itemUnit == null)
            {
                continue;
            }

            Tab_JieYuanBase tab_JieYuanBase = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(itemUnit.Id);
            if (tab_JieYuanBase == null)
            {
                continue;
            }

            int level = JieYuanData.GetJieYuanStrengthenLevel(tab_JieYuanBase.Component);
            var levelUpTab = DataInstance<Tab_JieYuanLevelUp>.Instance.GetDataById(tab_JieYuanBase.Component*1000 + level);
            // A missing level row skips the whole item, including its base and special attributes,
            // not only the strengthening part.
            if (levelUpTab == null)
            {
                continue;
            }

            //基础属性
            for (int j = 0; j < tab_JieYuanBase.BaseAttrIdList.Count; j++)
            {
                int attrId = tab_JieYuanBase.BaseAttrIdList[j];
                int attrValue = tab_JieYuanBase.BaseAttrValueList[j];

                // Pairs with a negative id or a negative value add nothing; the same rule holds
                // for the special and strengthening lists below.
                if (attrId < 0 || attrValue < 0)
                {
                    continue;
                }

                // The first occurrence of an id inserts it; later occurrences from any source add
                // onto the same total.
                if (!nAttrDic.ContainsKey(attrId))
                {
                    nAttrDic.Add(attrId, attrValue);
                }
                else
                {
                    nAttrDic[attrId] += attrValue;
                }
            }

            //特殊属性
            for (int j = 0; j < tab_JieYuanBase.SpecialAttrIdList.Count; j++)
            {
                int attrId = tab_JieYuanBase.SpecialAttrIdList[j];
                int attrValue = tab_JieYuanBase.SpecialAttrValueList[j];

                if (attrId < 0 || attrValue < 0)
                {
                    continue;
                }

                if (!nAttrDic.ContainsKey(attrId))
                {
                    nAttrDic.Add(attrId, attrValue);
                }
                else
                {
                    nAttrDic[attrId] += attrValue;
                }
            }

            //强化属性
            for (var j = 0; j < levelUpTab.AttrIdList.Count; j++)
            {
                int attrId = levelUpTab.AttrIdList[j];
                int attrValue = levelUpTab.AttrValueList[j];

                if (attrId < 0 || attrValue < 0)
                {
                    continue;
                }

                if (!nAttrDic.ContainsKey(attrId))
                {
                    nAttrDic.Add(attrId, attrValue);
                }
                else
                {
                    nAttrDic[attrId] += attrValue;
                }
            }
        }
    }

    /// <summary>
    /// For each suit the player wears pieces of, grants cumulative tier bonuses: SuitIDList holds
    /// suit-attribute ids for the 2, 4, 6, 8 and 10 piece tiers in that order. With 5 pieces the
    /// count falls in the 4 to 5 branch, so entries 0 and 1 are both added; 1 piece, or more than
    /// 10, adds nothing. SuitIDList must hold an entry for every tier reached, and a suit without a
    /// Tab_JieYuanSuitInfo row is skipped.
    /// </summary>
    private void CalcSuitAttr()
    {
        Dictionary<int, List<WELTATROJieYuanItemUnit>> dict = JieYuanData.JieYuanSuitDict;
        foreach (int key in dict.Keys)
        {
            Tab_JieYuanSuitInfo tab_JieYuanSuitInfo = DataInstance<Tab_JieYuanSuitInfo>.Instance.GetDataById(key);
            if (tab_JieYuanSuitInfo == null)
            {
                continue;
            }

            int equipCount = dict[key].Count;
            if (equipCount >= 2 && equipCount < 4)
            {
                int SuitId2 = tab_JieYuanSuitInfo.SuitIDList[0];
                AddSuitAttr(SuitId2, nAttrDic);
            }
            else if (equipCount >= 4 && equipCount < 6)
            {
                int SuitId2 = tab_JieYuanSuitInfo.SuitIDList[0];
                int SuitId4 = tab_JieYuanSuitInfo.SuitIDList[1];
                AddSuitAttr(SuitId2, nAttrDic);
                AddSuitAttr(SuitId4, nAttrDic);

            }
            else if (equipCount >= 6 && equipCount < 8)
            {
                int SuitId2 = tab_JieYuanSuitInfo.SuitIDList[0];
                int SuitId4 = tab_JieYuanSuitInfo.SuitIDList[1];
                int SuitId6 = tab_JieYuanSuitInfo.SuitIDList[2];
                AddSuitAttr(SuitId2, nAttrDic);
                AddSuitAttr(SuitId4, nAttrDic);
                AddSuitAttr(SuitId6, nAttrDic);

            }
            else if (equipCount >= 8 && equipCount < 10)
            {
                int SuitId2 = tab_JieYuanSuitInfo.SuitIDList[0];
                int SuitId4 = tab_JieYuanSuitInfo.SuitIDList[1];
                int SuitId6 = tab_JieYuanSuitInfo.SuitIDList[2];
                int SuitId8 = tab_JieYuanSuitInfo.SuitIDList[3];
                AddSuitAttr(SuitId2, nAttrDic);
                AddSuitAttr(SuitId4, nAttrDic);
                AddSuitAttr(SuitId6, nAttrDic);
                AddSuitAttr(SuitId8, nAttrDic);

            }
            else if (equipCount == 10)
            {
                int SuitId2 = tab_JieYuanSuitInfo.SuitIDList[0];
                int SuitId4 = tab_JieYuanSuitInfo.SuitIDList[1];
                int SuitId6 = tab_JieYuanSuitInfo.SuitIDList[2];
                int SuitId8 = tab_JieYuanSuitInfo.SuitIDList[3];
                int SuitId10 = tab_JieYuanSuitInfo.SuitIDList[4];
                AddSuitAttr(SuitId2, nAttrDic);
                AddSuitAttr(SuitId4, nAttrDic);
                AddSuitAttr(SuitId6, nAttrDic);
                AddSuitAttr(SuitId8, nAttrDic);
                AddSuitAttr(SuitId10, nAttrDic);

            }
        }
    }

    /// <summary>
    /// Adds one Tab_JieYuanSuit row's attribute pairs into the map it is given, skipping negative
    /// ids or values; every caller passes the nAttrDic field, which this parameter shadows. A suit
    /// id with no row adds nothing.
    /// </summary>
    private void AddSuitAttr(int nSuitAttrId, Dictionary<int, int> nAttrDic)
    {

        Tab_JieYuanSuit tab_JieYuanSuit = DataInstance<Tab_JieYuanSuit>.Instance.GetDataById(nSuitAttrId);
        if (tab_JieYuanSuit == null)
        {
            return;
        }
        for (int i = 0; i < tab_JieYuanSuit.AttrIdList.Count; i++)
        {
            int attrId = tab_JieYuanSuit.AttrIdList[i];
            int attrValue = tab_JieYuanSuit.AttrValueList[i];

            if (attrId < 0 || attrValue < 0)
            {
                continue;
            }

            if (!nAttrDic.ContainsKey(attrId))
            {
                nAttrDic.Add(attrId, attrValue);
            }
            else
            {
                nAttrDic[attrId] += attrValue;
            }
        }
    }


    /// <summary>
    /// Sums the strengthen levels of the slots that hold an item and grants the highest resonance
    /// tier whose MinLevel the sum reaches. The tier below the first unreached row is found by
    /// looking up that row's ID - 1.
    /// </summary>
    private void CalcSlotResonanceAttr()
    {
        int allStrenthLevel = 0;
        //计算所有天机仙匣等级
        for (int i = 0; i < JieYuanData.EquipList.Count; i++)
        {
            var item = JieYuanData.EquipList[i];
            if (item == null)
            {
                continue;
            }

            Tab_JieYuanBase tab_JieYuanBase = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(item.Id);
            if (tab_JieYuanBase == null)
            {
                continue;
            }

            // StrengthenLevel is indexed by Component - 1, so component 1 reads index 0; empty
            // slots and items without a base row add no level.
            allStrenthLevel += JieYuanData.StrengthenLevel[tab_JieYuanBase.Component - 1];
        }

        List<Tab_JieYuanSlotResonance> list = DataInstance<Tab_JieYuanSlotResonance>.Instance.ListData;
        Tab_JieYuanSlotResonance maxResonanceData = null;
        if (list != null)
        {
            // Leaves maxResonanceData on the first row whose MinLevel exceeds the sum, or on the
            // last row when every tier is reached.
            for (var i = 0; i < list.Count; i++)
            {
                maxResonanceData = list[i];
                if (maxResonanceData != null)
                {
                    if (allStrenthLevel < maxResonanceData.MinLevel)
                    {
                        break;
                    }
                }
            }

            if (maxResonanceData == null)
            {
                return;
            }

            // With MinLevels 10, 20, 30 on IDs 1, 2, 3: a sum of 25 stops the scan at ID 3, so ID
            // 2 is used; a sum of 40 passes every row, so the check below switches to ID 3; a sum
            // of 5 stops at ID 1 and looks up ID 0, and if that row is missing no bonus is added.
            Tab_JieYuanSlotResonance curResonanceData = DataInstance<Tab_JieYuanSlotResonance>.Instance.GetDataById(maxResonanceData.ID - 1);
            if (allStrenthLevel >= maxResonanceData.MinLevel)
            {
                curResonanceData = maxResonanceData;
            }

            if (curResonanceData == null)
            {
                return;
            }

            for (int i = 0; i < curResonanceData.AttrIDList.Count; i++)
            {
                int attrId = curResonanceData.AttrIDList[i];
                int attrValue = curResonanceData.AttrValueList[i];

                // Only negative ids are skipped here; unlike the other sources, a negative value
                // is added and lowers the total.
                if (attrId < 0)
                {
                    continue;
                }

                if (!nAttrDic.ContainsKey(attrId))
                {
                    nAttrDic.Add(attrId, attrValue);
                }
                else
                {
                    nAttrDic[attrId] += attrValue;
                }
            }
        }
    }

    /// <summary>
    /// Soul stone values are per level and are multiplied by the stone's Level, so a value of 15 on
    /// a level 4 stone adds 60.
    /// </summary>
    private void CalcJieSoulAttr()
    {
        Tab_JieSoulStone tabJieSoulStone = null;
        var jieSoulStoneList = GameManager.gameManager.PlayerDataPool.JieSoulStoneData.JieSoulStoneList;
        for (var i = 0; i < jieSoulStoneList.Count; i++)
        {
            var itemData = jieSoulStoneList[i];
            tabJieSoulStone = DataInstance<Tab_JieSoulStone>.Instance.GetDataById(itemData.Id);
            if (tabJieSoulStone == null)
            {
                continue;
            }

            for (var j = 0; j < tabJieSoulStone.AttrIDList.Count; j++)
            {
                int attrId = tabJieSoulStone.AttrIDList[j];
                int attrValue = tabJieSoulStone.AttrList[j]; 
                if (attrId < 0 || attrValue < 0)
                {
                    continue;
                }
                
                if (!nAttrDic.ContainsKey(attrId))
                {
                    nAttrDic.Add(attrId, attrValue*itemData.Level);
                }
                else
                {
                    nAttrDic[attrId] += attrValue*itemData.Level;
                }
            }
            
        }
    }

    private void Init()
    {
        // The four Calc methods only add, so their order does not change the totals; all of them
        // must finish before the display code below reads nAttrDic.
        CalcJieYuanAttr();
        CalcSuitAttr();
        CalcSlotResonanceAttr();
        CalcJieSoulAttr();

        //排序要显示的属性列表
        Dictionary<int, int> dicAttList = new Dictionary<int, int>();
        List<int> attIdList = new List<int>();
        // Hp, HpPer and AttackPower are held back so they can be placed first; every other id goes
        // into attIdList to be sorted ascending.
        foreach(int nAttrId in nAttrDic.Keys)
        {
            switch(nAttrId)
            {
                case (int)EPropertyType.EPT_Hp:
                case (int)EPropertyType.EPT_HpPer:
                case (int)EPropertyType.EPT_AttackPower:
                    break;
                default:
                    attIdList.Add(nAttrId);
                    break;
            }
        }
        attIdList.Sort(CompareTo);

        // Entries go into dicAttList in display order, first the three held-back ids when present
        // and then the sorted rest, and the loop below writes rows in the order it enumerates that
        // dictionary.
        if(nAttrDic.ContainsKey((int)EPropertyType.EPT_Hp))
        {
            dicAttList.Add((int)EPropertyType.EPT_Hp, nAttrDic[(int)EPropertyType.EPT_Hp]);
        }
        if (nAttrDic.ContainsKey((int)EPropertyType.EPT_HpPer))
        {
            dicAttList.Add((int)EPropertyType.EPT_HpPer, nAttrDic[(int)EPropertyType.EPT_HpPer]);
        }
        if (nAttrDic.ContainsKey((int)EPropertyType.EPT_AttackPower))
        {
            dicAttList.Add((int)EPropertyType.EPT_AttackPower, nAttrDic[(int)EPropertyType.EPT_AttackPower]);
        }

        for (int i = 0; i < attIdList.Count; i++)
        {
            int nAttId = attIdList[i];
            dicAttList.Add(nAttId, nAttrDic[nAttId]);
        }

        int nCount = 0;
        foreach (int nAttrId in dicAttList.Keys)
        {
            string sName = StrDictionary.GetClientDictionaryString(nAttrId);
            string sValue = UIManager.GetAttrValueTxt(dicAttList[nAttrId], (EPropertyType)nAttrId);

            GameObject go;
            // The first row reuses the grid's existing first child and each later row is a new
            // clone of the template; with no attributes at all, no label is changed.
            if (nCount == 0)
            {
                go = m_Grid.GetChild(0).gameObject;
            }
            else
            {
                go = NGUITools.AddChild(m_Grid.gameObject, m_AttrLabelGo);
            }

            UILabel label = go.GetComponent<UILabel>();
            // Row text is the localized attribute name followed by a colour-tagged "+value", with
            // the value formatted for its attribute type by UIManager.GetAttrValueTxt.
            label.text = string.Format("{0} [5fffb9ff]+{1}", sName, sValue);

            nCount++;
        }

        // Laid out only after every row exists, so the grid positions all clones and the scroll
        // view is reset to its starting position.
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
    }

    /// <summary>
    /// Plain ascending integer order for sorting the non-priority attribute ids.
    /// </summary>
    private int CompareTo(int nId1, int nId2)
    {
        if (nId1 == nId2)
        {
            return 0;
        }
        else if (nId1 < nId2)
        {
            return -1;
        }
        else
        {
            return 1;
        }
    }
    #endregion

    /// <summary>
    /// Bound to the close button in InitInspector.
    /// </summary>
    public void CloseUI()
    {
        UIManager.CloseUI(UIInfo.JieYuanAttrSource);
    }
}
