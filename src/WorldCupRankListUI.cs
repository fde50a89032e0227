/*
 * Runs the world-cup ranking page. When the main window fires tab 3, it requests rank data. On
 * Event_WorldCupRankRefresh, it copies the list, reward tiers, own rank and own points from player
 * data, fills the player's own row, then rebuilds a grid of exactly 20 rows, padding past the
 * list's end with placeholders. Reward tiers go by place: entry 0 for first, entry 1 for 2-5,
 * entry 2 for 6-20, and the last entry for a ranked player outside the top 20.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.Item;
using Garrevex;

public class WorldCupRankListUI : ComponentBase {

    public UILabel m_PointLabel;

    public UILabel m_RankLabel;

    public UILabel m_RoleNameLabel;

    public GameObject m_RankUnitPref;

    public UIGrid m_Grid;

    /// <summary>
    /// Number of rows always built, whatever the list length.
    /// </summary>
    int RANKLISTCOUNT = 20;

    public UIScrollView m_ScrollView;

    GameObject itemRoot01;

    public UIItemCtrl[] m_Ctrls;

    int m_Rank = 0;

    int m_Point = 0;

    List<WELTATROWorldCupRankUnit> m_RankList;

    List<GCWorldCupRankReward> m_RankRewardList;

    public override void Awake()
    {
        InitInspector();
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        // Handlers are registered right after the fields are set; OnDestroy calls OnDisable to
        // remove them.
        OnEnable();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    void InitInspector()
    {
        // Objects 0-5 are the points, rank and name labels, the row prefab, the grid and the
        // scroll view; at least nine objects are needed.
        List<GameObject> objs = GetAttrList().m_lstGameObj;
        m_PointLabel = objs[0].GetComponent<UILabel>();
        m_RankLabel = objs[1].GetComponent<UILabel>();
        m_RoleNameLabel = objs[2].GetComponent<UILabel>();
        m_RankUnitPref = objs[3];
        m_Grid = objs[4].GetComponent<UIGrid>();
        m_ScrollView = objs[5].GetComponent<UIScrollView>();
        // The own reward preview's item slots, objects 6-8 (three, as a rank row's).
        m_Ctrls = new UIItemCtrl[3];
        for (int i = 0; i < m_Ctrls.Length; i++)
        {
            m_Ctrls[i] = CheckAndAddComp<UIItemCtrl>(objs[6 + i]);
        }
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_WorldCupTabClick, OnMainTabClick);
        CEventManager.Instance.RegisterEvent(EEventType.Event_WorldCupRankRefresh, ShowRankListResult);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_WorldCupTabClick, OnMainTabClick);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_WorldCupRankRefresh, ShowRankListResult);
    }

    void ShowRankListResult()
    {
        m_RankList = GameManager.gameManager.PlayerDataPool.WorldCupRankList;
        m_RankRewardList = GameManager.gameManager.PlayerDataPool.WorldCupRankRewardList;
        m_Rank = GameManager.gameManager.PlayerDataPool.WorldCupRank;
        m_Point = GameManager.gameManager.PlayerDataPool.WorldCupRankPoint;

        // Own rank reads m_RankRewardList, so both lists must be copied above before this call.
        ShowSelfRank();

        //让scroll view重回起点
        m_ScrollView.ResetPosition();
        SetList();
        m_Grid.Reposition();
    }

    void SetList()
    {
        // Old rows are hidden so a rebuild never shows rows from an earlier refresh.
        if (m_Grid.transform.childCount > 0)
        {
            NGUITools.HideChildren(m_Grid, itemRoot01, 0);
        }

        for (int i = 0; i < RANKLISTCOUNT; i++)
        {
            GameObject new_item = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_RankUnitPref);
            WorldCupRankUnit item = this.CheckAndAddComp<WorldCupRankUnit>(new_item);
            WELTATROWorldCupRankUnit data;
            // Positions without a list entry get a placeholder with dictionary name 1663043, and
            // -1 as both points and character id.
            if (i < m_RankList.Count)
            {
                data = m_RankList[i];
            }
            else
            {
                data = new WELTATROWorldCupRankUnit();
                data.CharName = StrDictionary.GetClientDictionaryString(1663043);
                data.WorldCupPoint = -1;
                data.CharGuid = -1;
            }
            GCWorldCupRankReward reward;
            // i is zero-based: 0 takes tier 0, 1-4 tier 1 and 5-19 tier 2. Since i stays below 20,
            // m_RankRewardList needs at least three entries here.
            if (i == 0)
            {
                reward = m_RankRewardList[0];
            }
            else if (i <= 4)
            {
                reward = m_RankRewardList[1];
            }
            else if (i <= 19)
            {
                reward = m_RankRewardList[2];
            }
            else
            {
                reward = m_RankRewardList[3];
            }

            // A null entry ends the loop and leaves later rows unset. The row receives the
            // zero-based position.
            if (data == null || reward == null || item == null)
                return;
            item.SetWorldCupRankUnit(i, data, reward);
        }
    }

    void ShowSelfRank() 
    {
        // All slots are hidden first; only as many as the reward has items, at most three, are
        // shown again.
        for (int i = 0; i < m_Ctrls.Length; i++)
        {
            m_Ctrls [i].gameObject.SetActive (false);
        }
        m_RoleNameLabel.text = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName;
        m_PointLabel.text = m_Point.ToString();

        GCWorldCupRankReward reward = null;
        // Zero or negative points show only text 1663044. No reward is shown, and the font size
        // and name colour keep their earlier values.
        if (m_Point <= 0)
        {
            m_RankLabel.text = StrDictionary.GetClientDictionaryString(1663044);
            return;
        }
        else
        {
            // A rank outside 1-20 with points uses the last tier. Otherwise rank 1 gets tier 0,
            // rank 3 gets tier 1 and rank 7 gets tier 2.
            if (m_Rank <= 0 || m_Rank > 20)
            {
                m_RankLabel.text = StrDictionary.GetClientDictionaryString(1663045);
                reward = m_RankRewardList[m_RankRewardList.Count - 1];
            }
            else
            {
                m_RankLabel.text = StrDictionary.GetClientDictionaryString(1663046, m_Rank);
                if (m_Rank == 1)
                {
                    reward = m_RankRewardList[0];
                }
                else if (m_Rank <= 5)
                {
                    reward = m_RankRewardList[1];
                }
                else if (m_Rank <= 20)
                {
                    reward = m_RankRewardList[2];
                }
            }
        }

        if (reward != null)
        {
            List<int> ids = reward.RewardItemList;
            List<int> counts = reward.RewardItemCount;
            if (ids != null && ids.Count > 0)
            {
                for (int i = 0; i < ids.Count; i++)
                {
                    if (i >= m_Ctrls.Length) break;
                    m_Ctrls [i].gameObject.SetActive (true);
                    int itemId = ids[i];
                    // A negative item id stops filling further slots and also skips the font and
                    // colour update below.
                    if (itemId < 0)
                        return;
                    CItem item = new CItem();
                    item.ItemId = itemId;
                    // counts is read at the same index, so it must be at least as long as the
                    // shown part of ids.
                    item.ItemCount = counts[i];
                    item.ItemShowGetPath = false;
                    // Only the reward for a rank outside the top 20 is marked bound.
                    if (m_Rank <= 0 || m_Rank > 20)
                    {
                        item.BindFlag = true;
                    }
                    m_Ctrls[i].ChangeItem(item);
                    m_Ctrls[i].SetShowGetWay(false);
                }
            }
        }
        // First place gets a larger rank label and a green name; every other case resets to size
        // 20 and white.
        if (m_Rank == 1)
        {
            m_RankLabel.fontSize = 30;
            m_RoleNameLabel.color = Color.green;
        }
        else
        {
            m_RankLabel.fontSize = 20;
            m_RoleNameLabel.color = Color.white;
        }
    }

    #region 监听

    /// <summary>
    /// Only main tab 3 sends a request, with type 3. The page is redrawn when
    /// Event_WorldCupRankRefresh fires.
    /// </summary>
    public void OnMainTabClick(int tabIndex)
    {
        if (tabIndex == 3)
        {
            CG_RequestWorldCupData req = new CG_RequestWorldCupData();
            req.Type = 3;
            NetworkSystem.Instance.SendMessage(req);
        }
    }
    #endregion

    public void OnHelpBtnClick()
    {
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(13509).Replace("\\n","\n"), StrDictionary.GetClientDictionaryString(13508));
    }
}
