using System.Text;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// The rune block of the common item tip: the rune's attributes at its level (or the experience it
/// gives, for experience runes), its unlock condition and a divider underneath. The item tip gives
/// it a fixed height.
/// </summary>
public class TipsRuneUILogic : ComponentBase
{
    private AttributeList m_AttrList;
    private Transform m_AttrRootTr;
    private UILabel m_LimitLabel;
    private GameObject m_Line;

    public override void Awake()
    {
        InitBind();
    }

    private void InitBind()
    {
        if (m_AttrList != null)
        {
            return;
        }
        m_AttrList = GetAttrList();
        m_AttrRootTr = m_AttrList.m_lstGameObj[0].transform;
        m_LimitLabel = m_AttrList.m_lstGameObj[1].GetComponent<UILabel>();
        m_Line = m_AttrList.m_lstGameObj[2];
    }

    /// <summary>
    /// The level comes from the bag first, then from the equipped runes; a rune in neither shows
    /// level 1.
    /// </summary>
    public void Init(CItem nItem)
    {
        InitBind();
        m_Line.SetActive(true);
        if (nItem == null)
        {
            return;
        }

        int nLevel = 1;
        WELTATRORuneDataUnit vUnit = GameManager.gameManager.PlayerDataPool.RuneData.GetRuneUnitInBagByGuid(nItem.ItemGuid);
        if (vUnit == null)
        {
            vUnit = GameManager.gameManager.PlayerDataPool.RuneData.GetRuneUnitInEquipedRuneList(nItem.ItemGuid);
        }
        if (vUnit != null)
        {
            nLevel = Mathf.Max(0, vUnit.Level);
        }

        Tab_RuneAttr vRuneTab = DataInstance<Tab_RuneAttr>.Instance.GetDataById(nItem.ItemId);
        if (vRuneTab == null)
        {
            LogModule.ErrorLog("TipsRuneUILogic: no rune attr row " + nItem.ItemId);
            return;
        }

        for (int i = 0; i < m_AttrRootTr.childCount; i++)
        {
            m_AttrRootTr.GetChild(i).gameObject.SetActive(false);
        }

        // Experience runes (ids below 161000010) show only the experience they give.
        if (nItem.ItemId < 161000010)
        {
            SetAttrLine(0, StrDictionary.GetClientDictionaryString(1662174) + vRuneTab.Exp.ToString() + StrDictionary.GetClientDictionaryString(1662175));
            m_LimitLabel.gameObject.SetActive(false);
            return;
        }

        // Linear growth: base + (level - 1) * increment; an id of -1 is an unused row.
        for (int i = 0; i < vRuneTab.AttrIDList.Count; i++)
        {
            int nAttrId = vRuneTab.AttrIDList[i];
            if (nAttrId == -1)
            {
                continue;
            }
            int nValue = vRuneTab.AttrValueList[i] + (nLevel - 1) * vRuneTab.AttrValueIncList[i];
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append("[e3d589]");
            sb.Append(StrDictionary.GetClientDictionaryString(nAttrId));
            sb.Append(ChatTool.SetTextColor("[ffffffff]", UIManager.GetAttrValueStringIncOrDel(nValue, (EPropertyType)nAttrId)));
            string strAttr = sb.ToString();
            MyStrBuilder.Recycle(sb);
            SetAttrLine(i, strAttr);
        }

        m_LimitLabel.gameObject.SetActive(true);
        if (vRuneTab.UnlockTowID != -1 && vRuneTab.UnlockTowID != 101)
        {
            Tab_CopySceneTower vTowerTab = DataInstance<Tab_CopySceneTower>.Instance.GetDataById(vRuneTab.UnlockTowID);
            if (vTowerTab != null)
            {
                m_LimitLabel.text = StrDictionary.GetClientDictionaryString(1662176) + vTowerTab.TowerName + vTowerTab.Name + StrDictionary.GetClientDictionaryString(1662177);
            }
        }
        else
        {
            m_LimitLabel.text = StrDictionary.GetClientDictionaryString(1662178);
        }
    }

    private void SetAttrLine(int nIndex, string strText)
    {
        if (nIndex >= m_AttrRootTr.childCount)
        {
            return;
        }
        Transform tr = m_AttrRootTr.GetChild(nIndex);
        tr.gameObject.SetActive(true);
        UILabel label = tr.GetComponent<UILabel>();
        if (label != null)
        {
            label.text = strText;
        }
    }

    /// <summary>
    /// Hides the divider under the block (nothing follows it in the tip).
    /// </summary>
    public void HideLine()
    {
        InitBind();
        m_Line.SetActive(false);
    }
}
