using Garrevex;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Logic of the window "KaiFuPaiHangUI" (UIDef.KaiFuPaiHang2, opened from the top-left menu); UIManager
/// binds it to the window by name when the window opens. Tab button i shows the rewards of ranking i,
/// one KaiFuActivityAwardInfo row per reward, the level ranking first; the button after the tabs closes the window.
/// </summary>
public class KaiFuActivityUI : ComponentBase
{
    UIGrid m_AwardGrid;
    GameObject m_AwardItem;
    GameObject itemRoot01;
    GameObject m_FirstKillPage;

    public override void Awake()
    {
        AttributeList AttrList = GetAttrList();
        m_AwardGrid = AttrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_AwardItem = AttrList.m_lstGameObj[1];
        m_FirstKillPage = AttrList.m_lstGameObj[2];
        itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        for (int i = 0; i < (int)KaiFuActivityData.EKaiFuPaiHang_Type.EType_Max; ++i)
        {
            int nType = i;
            AttrList.m_lstUIButton[i].onClick.Add(new EventDelegate(() => ShowAward(nType)));
        }
        AttrList.m_lstUIButton[(int)KaiFuActivityData.EKaiFuPaiHang_Type.EType_Max].onClick.Add(new EventDelegate(OnCloseBtnClick));
        ShowAward((int)KaiFuActivityData.EKaiFuPaiHang_Type.EType_Level);
    }

    void ShowAward(int nType)
    {
        // The boss-kill tab (KaiFuActivityData.EType_BossKill, its red point the first-kill rewards') shows the first-kill page.
        bool bBossKill = nType == (int)KaiFuActivityData.EKaiFuPaiHang_Type.EType_BossKill;
        m_FirstKillPage.SetActive(bBossKill);
        m_AwardGrid.gameObject.SetActive(!bBossKill);
        if (bBossKill)
        {
            CheckAndAddComp<BossFirstKillPanel>(m_FirstKillPage);
            return;
        }
        NGUITools.HideChildren(m_AwardGrid, itemRoot01);
        Tab_KaiFuPaiHang tabData = DataInstance<Tab_KaiFuPaiHang>.Instance.GetDataById(nType);
        if (null == tabData)
            return;
        int nStage = GameManager.gameManager.PlayerDataPool.KaiFuActivityData.GetCommonTagStage(nType);
        for (int i = 0; i < tabData.TypeList.Count; ++i)
        {
            Tab_KaiFuPaiHangType rData = DataInstance<Tab_KaiFuPaiHangType>.Instance.GetDataById(tabData.TypeList[i]);
            if (null != rData)
            {
                GameObject row = NGUITools.GetChild(m_AwardGrid.gameObject, itemRoot01, m_AwardItem);
                int nRowStage = nStage == (int)KaiFuActivityData.EKaiFuPaiHang_Stage.EType_End ? GetEndStage(rData) : nStage;
                CheckAndAddComp<KaiFuActivityAwardInfo>(row).Init(rData, nRowStage);
            }
        }
        m_AwardGrid.Reposition();
    }

    void OnCloseBtnClick()
    {
        UIManager.CloseUI(UIDef.KaiFuPaiHang2);
    }

    // After the ranking's end, as KaiFuActivityData.CheckTabRedPoint: a taken reward is opened, the
    // player's own rank entry at the first goal can open it, else it was missed.
    int GetEndStage(Tab_KaiFuPaiHangType rData)
    {
        if (BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_KaiFuPaiHang), rData.ID / 100))
            return (int)KaiFuActivityData.EKaiFuPaiHang_Stage.EType_Opened;
        List<WELTATROKaiFuPaiHangRankData> rList = GameManager.gameManager.PlayerDataPool.GetKaiFuPaiHangRank();
        int nIndex = rData.ID / 100 - 1;
        for (int j = 0; nIndex < rList.Count && j < rList[nIndex].RankList.Count; ++j)
        {
            WELTATRORankUnit tempRankInfo = rList[nIndex].RankList[j];
            long nCurGoal = (rData.ID / 100 == 5 || rData.ID / 100 == 4 || rData.ID / 100 == 10) ? tempRankInfo.LongParam1 : tempRankInfo.IntParam1;
            if (nCurGoal >= rData.GoalList[0] && tempRankInfo.Guid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
                return (int)KaiFuActivityData.EKaiFuPaiHang_Stage.EType_CanOpen;
        }
        return (int)KaiFuActivityData.EKaiFuPaiHang_Stage.EType_NodaCheng;
    }
}
