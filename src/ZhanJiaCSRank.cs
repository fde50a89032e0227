/*
 * Shows the cross-server ranking tab: a recycled scroll list filled from the ranking cached in
 * ZhanJiaData, plus a fixed row for the local player. RefreshRank runs on every enable and reads
 * the cached list and the player's own index. It builds the player's row either from the matching
 * list entry or from local player data, then tells the wrap-content helper how many rows exist.
 * The helper calls OnRenderWrapContentRank for each visible row, which reads the same m_RankList
 * field, so that field must be assigned before Refresh is called.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class ZhanJiaCSRank : ComponentBase
{
    private UIScrollView m_RankScrollView;
    private UICustomWrapContent m_RankWarpContent;
    private UIWrapContentHelper m_RankWrapContentHelp; //通用的WarpContent

    /// <summary>
    /// Assigned by RefreshRank and indexed by the row render callback; it holds the list cached in
    /// ZhanJiaData.
    /// </summary>
    private List<WELTATROZhanJiaPlayerData> m_RankList;
    private GameObject m_Self;
    private GameObject m_SearchNotice;

    //==========================================================================
    //基类方法
    //==========================================================================
    public override void Awake()
    {
        // InitInspector must run before OnEnable because RefreshRank uses m_Self, m_SearchNotice
        // and the wrap-content helper; Awake calls OnEnable itself so the first refresh happens
        // right after binding.
        InitInspector();
        OnEnable();
    }

    public override void OnEnable()
    {
        RefreshRank();
    }

    public override void OnDisable()
    {
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void InitInspector()
    {
        // Slots 0 to 3 of the game object list are scroll view, wrap content, empty-result notice
        // and self row, so the attribute list order must match these indices.
        var att = GetAttrList();
        m_RankScrollView = att.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_RankWarpContent = att.m_lstGameObj[1].GetComponent<UICustomWrapContent>();
        m_RankWrapContentHelp = UIWrapContentHelper.Create(m_RankWarpContent);
        m_RankWrapContentHelp.OnRenderEvent = OnRenderWrapContentRank;
        m_SearchNotice = att.m_lstGameObj[2];
        m_Self = att.m_lstGameObj[3];
    }

    /// <summary>
    /// nIndex is a row index into m_RankList; when the list is null or empty nothing is drawn, and
    /// the recycled row keeps its old content.
    /// </summary>
    private void OnRenderWrapContentRank(GameObject vObj, int nIndex)
    {
        if (m_RankList != null && m_RankList.Count > 0)
        {
            var rankItemGo = vObj;
            var rankItem = CheckAndAddComp<ZhanJiaRankItem>(rankItemGo);
            rankItem.InitItem(m_RankList[nIndex], nIndex);
        }
    }

    private void RefreshRank()
    {
        var rankItem = CheckAndAddComp<ZhanJiaRankItem>(m_Self);
        var data = new WELTATROZhanJiaPlayerData();
        m_RankList = GameManager.gameManager.PlayerDataPool.ZhanJiaData.m_RankList;
        var rank = GameManager.gameManager.PlayerDataPool.ZhanJiaData.m_SelfIndex;
        // isClear is forwarded to the self row's InitItem; it becomes true when the index exceeds
        // 999 or when the player is not found at that index.
        var isClear = false;
        if (m_RankList != null && m_RankList.Count > 0)
        {
            m_SearchNotice.SetActive(false);
            m_Self.SetActive(true);
            if (rank > 999)
            {
                isClear = true;
            }
        }
        else
        {
            m_SearchNotice.SetActive(true);
        }

        // The list entry is reused only when the index is in range and its charguid matches the
        // main player's GUID. For example, index 4 with 10 entries and a matching guid uses entry
        // 4; otherwise a row is assembled from local data.
        if (m_RankList != null && m_RankList.Count > rank && m_RankList[rank].charguid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
        {
            data = m_RankList[rank];
        }
        else
        {
            isClear = true;
            data.MenPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
            data.ChangeJobId = GameManager.gameManager.PlayerDataPool.ChangeJobId;
            data.VipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
            data.FightPower = GameManager.gameManager.PlayerDataPool.AttrData.CombatValue;
            // A negative mission value is shown as tower level 0.
            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ZhanJiaCSId) < 0)
            {
                data.TowerLevel = 0;
            }
            else
            {
                data.TowerLevel = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ZhanJiaCSId);
            }
            data.char_name = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName;
            data.WingId = (int)GameManager.gameManager.PlayerDataPool.RealmData.BigLevel;
            data.World = GameManager.gameManager.PlayerDataPool.ZhanJiaData.m_SelfServerName;
        }

        rankItem.InitItem(data, rank, isClear);
        // The scroll is reset before Refresh so the list starts at the top with the new row count.
        m_RankWrapContentHelp.ResetScroll();
        if (m_RankList == null || m_RankList.Count == 0)
        {
            m_RankWrapContentHelp.Refresh(0);
        }
        else
        {
            m_RankWrapContentHelp.Refresh(m_RankList.Count);
        }
    }
}
