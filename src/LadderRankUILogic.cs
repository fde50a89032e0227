using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// The ladder rank page: the season's ladder list or the XinRui (newcomer) list, one
/// LadderRankItem a row, redrawn from PlayerData when the server's rank answer arrives.
/// </summary>
public class LadderRankUILogic : ComponentBase
{
    public static LadderRankUILogic Instance;

    private UIGrid m_Grid;
    private UIScrollView m_ScrollView;
    private GameObject m_ItemRoot;
    private GameObject m_Item;

    public override void Awake()
    {
        Instance = this;
        m_Grid = transform.Find("ScrollView/Grid").GetComponent<UIGrid>();
        m_ScrollView = transform.Find("ScrollView").GetComponent<UIScrollView>();
        m_ItemRoot = transform.Find("ItemRoot").gameObject;
        m_Item = transform.Find("ItemRoot/Item").gameObject;
    }

    public override void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    /// <summary>Draws the ladder list of season nSeasonId.</summary>
    public void UpdateLadderRank(int nSeasonId)
    {
        List<LadderPlayerUnit> list = GameManager.gameManager.PlayerDataPool.LadderRankList;
        NGUITools.HideChildren(m_Grid, m_ItemRoot, 0);
        for (int i = 0; i < list.Count; i++)
        {
            GameObject go = NGUITools.GetChild(m_Grid, m_ItemRoot, m_Item);
            CheckAndAddComp<LadderRankItem>(go).InitItem(list[i], i, nSeasonId);
        }
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
    }

    /// <summary>Draws the XinRui list of season nSeasonId.</summary>
    public void UpdateXinRuiRank(int nSeasonId)
    {
        List<LadderPlayerUnit> list = GameManager.gameManager.PlayerDataPool.XinRuiRankList;
        NGUITools.HideChildren(m_Grid, m_ItemRoot, 0);
        for (int i = 0; i < list.Count; i++)
        {
            GameObject go = NGUITools.GetChild(m_Grid, m_ItemRoot, m_Item);
            CheckAndAddComp<LadderRankItem>(go).InitXinRuiItem(list[i], i, nSeasonId);
        }
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
    }
}
