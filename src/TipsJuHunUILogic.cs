using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// The JuHun (聚魂) block of the common item tip: where the JuHun is worn (core or normal slot),
/// its attributes at its level and a divider underneath. It tells the item tip how high it is,
/// since the number of attribute rows varies.
/// </summary>
public class TipsJuHunUILogic : ComponentBase
{
    // Rows are laid from the top of the block, one every RowStep pixels; a gap of RowStep/2 stays
    // under the last row.
    private const int RowStep = 25;

    private AttributeList m_AttrList;
    private UILabel m_PosLabel;
    private Transform m_AttrRootTr;
    private GameObject m_Line;

    private JuHunData JuHunData
    {
        get { return GameManager.gameManager.PlayerDataPool.JuHunData; }
    }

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
        m_PosLabel = m_AttrList.m_lstGameObj[0].GetComponent<UILabel>();
        m_AttrRootTr = m_AttrList.m_lstGameObj[1].transform;
        m_Line = m_AttrList.m_lstGameObj[2];
    }

    /// <summary>
    /// The level comes from the bag first, then from the worn JuHun; one in neither shows level 1.
    /// nHeight is the block's height in pixels (0 when the item has no JuHun row).
    /// </summary>
    public void Init(CItem nItem, out int nHeight)
    {
        InitBind();
        nHeight = 0;
        m_Line.SetActive(true);
        if (nItem == null)
        {
            return;
        }
        Tab_JuHunAttr vAttrTab = DataInstance<Tab_JuHunAttr>.Instance.GetDataById(nItem.ItemId);
        if (vAttrTab == null)
        {
            LogModule.ErrorLog("TipsJuHunUILogic: no JuHun attr row " + nItem.ItemId);
            return;
        }

        int nLevel = 1;
        WELTATROJuHunDataUnit vUnit = JuHunData.GetJuHunInBagByGuid(nItem.ItemGuid);
        if (vUnit == null)
        {
            vUnit = JuHunData.GetEquipedJuHunByGuid(nItem.ItemGuid);
        }
        if (vUnit != null)
        {
            nLevel = Mathf.Max(0, vUnit.Level);
        }

        int nRow = 0;
        // Only a JuHun that can be worn has a slot line.
        bool bCanEquip = vAttrTab.LevelupType > 0;
        m_PosLabel.gameObject.SetActive(bCanEquip);
        if (bCanEquip)
        {
            m_PosLabel.text = StrDictionary.GetClientDictionaryString(JuHunData.IsCore(vAttrTab) ? 1662172 : 1662173);
            nRow++;
        }

        for (int i = 0; i < m_AttrRootTr.childCount; i++)
        {
            m_AttrRootTr.GetChild(i).gameObject.SetActive(false);
        }
        int nAttrRow = 0;
        for (int i = 0; i < vAttrTab.AttrIDList.Count && nAttrRow < m_AttrRootTr.childCount; i++)
        {
            int nAttrId = vAttrTab.AttrIDList[i];
            if (nAttrId < 0)
            {
                continue;
            }
            // Linear growth plus an arithmetic series: base + inc*(L-1) + range*(L-1)*L/2.
            int nValue = (int)(vAttrTab.AttrValueList[i] + vAttrTab.AttrValueIncList[i] * (nLevel - 1)
                + vAttrTab.AttrValueIncRangeList[i] * (nLevel - 1) * nLevel / 2f);
            Transform tr = m_AttrRootTr.GetChild(nAttrRow);
            tr.gameObject.SetActive(true);
            tr.localPosition = new Vector3(tr.localPosition.x, -RowStep * (nRow + nAttrRow), tr.localPosition.z);
            UILabel label = tr.GetComponent<UILabel>();
            if (label != null)
            {
                label.text = StrDictionary.GetClientDictionaryString(nAttrId) + " " + UIManager.GetAttrValueStringIncOrDel(nValue, (EPropertyType)nAttrId);
            }
            nAttrRow++;
        }

        nRow += nAttrRow;
        nHeight = nRow * RowStep + RowStep / 2;
        m_Line.transform.localPosition = new Vector3(m_Line.transform.localPosition.x, -nHeight, m_Line.transform.localPosition.z);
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
