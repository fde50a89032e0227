using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// One score reward of the festival carnival's top bar: the reward icon, the score it needs and
/// its state. A reward is reached when the carnival score is at least ScoreLimit, and still open
/// while bit ID of mission data 1131 is clear (UpAndRedPointManager.GetTreasureRecord).
/// </summary>
public class FescarnicalRewardItem : ComponentBase
{
    private const int RecordMd = 1131;

    private UIItemCtrl m_ShowItem;
    private UILabel m_ScoreLabel;
    private GameObject m_GotObj;
    private GameObject m_RedPoint;
    private Tab_SYHFestivalCarnivalMission m_Data;
    private bool m_bInited;

    /// <summary>
    /// AttributeList: objects 0 reward icon, 1 claimed mark, 2 red point; label 0 score.
    /// </summary>
    private void InitInspector()
    {
        if (m_bInited)
        {
            return;
        }
        m_bInited = true;
        AttributeList attrList = GetAttrList();
        m_ShowItem = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[0]);
        m_GotObj = attrList.m_lstGameObj[1];
        m_RedPoint = attrList.m_lstGameObj[2];
        m_ScoreLabel = attrList.m_lstLabel[0];
    }

    public override void Awake()
    {
        InitInspector();
    }

    public void InitInfo(Tab_SYHFestivalCarnivalMission vData)
    {
        InitInspector();
        m_Data = vData;
        if (vData == null)
        {
            return;
        }
        m_ScoreLabel.text = vData.ScoreLimit.ToString();
        CItem showItem = new CItem();
        showItem.ItemId = vData.ShowItemId;
        m_ShowItem.ChangeItem(showItem);
        m_ShowItem.SetBtnOnClickNoneBtnAndNoneGetPath();
        UpdateShopInfo();
    }

    /// <summary>
    /// Refreshes the claimed mark and the red point from the score and the claim record.
    /// </summary>
    public void UpdateShopInfo()
    {
        if (m_Data == null)
        {
            return;
        }
        InitInspector();
        int nScore = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_FestivalCarnivalScore);
        bool bOpen = GameManager.gameManager.UpAndRedPointManager.GetTreasureRecord(m_Data.ID, RecordMd);
        bool bReached = nScore >= m_Data.ScoreLimit;
        m_GotObj.SetActive(bReached && !bOpen);
        m_RedPoint.SetActive(bReached && bOpen);
    }
}
