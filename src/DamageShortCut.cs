using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// Damage ranking tab of the mission/team shortcut: lists the world boss's damage ranking
/// (rank, name, damage) and the main player's own rank and damage below it.
/// </summary>
public class DamageShortCut : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_ItemTemplate;
    private UILabel m_SelfRank;
    private UILabel m_SelfDamage;
    private List<GameObject> m_Items = new List<GameObject>();

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemTemplate = attrList.m_lstGameObj[1];
        m_ItemTemplate.SetActive(false);
        m_SelfRank = attrList.m_lstLabel[0];
        m_SelfDamage = attrList.m_lstLabel[1];
    }

    /// <summary>
    /// The view opens on a boss: the old ranking goes and the boss's ranking is shown.
    /// </summary>
    public void Init(int nWorldBossId)
    {
        ResetPanle();
        UpdatePanel(nWorldBossId);
    }

    public void UpdatePanel(int nWorldBossId)
    {
        WorldBossData bossData = GameManager.gameManager.PlayerDataPool.WorldBossData;
        List<WorldBossDamageUnit> damageList = bossData.GetDamageList(nWorldBossId);
        int nCount = damageList != null ? damageList.Count : 0;
        for (int i = 0; i < nCount; i++)
        {
            GameObject item = GetItem(i);
            SetItem(item, i + 1, damageList[i].UserName, damageList[i].Damage);
        }
        // Rows past the current ranking are hidden, not destroyed, for the next update.
        for (int i = nCount; i < m_Items.Count; i++)
        {
            m_Items[i].SetActive(false);
        }
        m_Grid.Reposition();

        // The player's index is 0-based and -1 when outside the ranking.
        int nIndex = bossData.GetMainPlayerIndex(nWorldBossId);
        m_SelfRank.text = nIndex >= 0 ? (nIndex + 1).ToString() : "-";
        m_SelfDamage.text = bossData.GetMainPlayerDamage(nWorldBossId).ToString();
    }

    /// <summary>
    /// No boss: an empty ranking.
    /// </summary>
    public void ResetPanle()
    {
        for (int i = 0; i < m_Items.Count; i++)
        {
            m_Items[i].SetActive(false);
        }
        m_SelfRank.text = "-";
        m_SelfDamage.text = "0";
    }

    private GameObject GetItem(int nIndex)
    {
        if (nIndex < m_Items.Count)
        {
            m_Items[nIndex].SetActive(true);
            return m_Items[nIndex];
        }
        GameObject item = NGUITools.AddChild(m_Grid.gameObject, m_ItemTemplate);
        item.SetActive(true);
        item.name = nIndex.ToString("D3");
        m_Items.Add(item);
        return item;
    }

    private void SetItem(GameObject item, int nRank, string strName, long lDamage)
    {
        SetLabel(item.transform, "Rank", nRank.ToString());
        SetLabel(item.transform, "Name", strName);
        SetLabel(item.transform, "Damage", lDamage.ToString());
    }

    private void SetLabel(Transform root, string strChild, string strText)
    {
        Transform child = root.Find(strChild);
        if (child == null)
        {
            return;
        }
        UILabel label = child.GetComponent<UILabel>();
        if (label != null)
        {
            label.text = strText;
        }
    }
}
