using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// One task row of the festival carnival: the task name, its progress against CountLimit (from
/// the task's mission data), the score it gives, its reward icon and a go button that opens the
/// task's UI. A progress of -1 means the task is not available and hides the go button.
/// </summary>
public class FescarnicalItem : ComponentBase
{
    private UILabel m_NameLabel;
    private UILabel m_CountLabel;
    private UILabel m_ScoreLabel;
    private UIItemCtrl m_AwardItem;
    private GameObject m_GoBtn;
    private GameObject m_DoneObj;
    private Tab_SYHFestivalCarnivalReward m_Data;
    private bool m_bInited;

    /// <summary>
    /// AttributeList: labels 0 name, 1 progress, 2 score; objects 0 reward icon, 1 go button,
    /// 2 done mark.
    /// </summary>
    private void InitInspector()
    {
        if (m_bInited)
        {
            return;
        }
        m_bInited = true;
        AttributeList attrList = GetAttrList();
        m_NameLabel = attrList.m_lstLabel[0];
        m_CountLabel = attrList.m_lstLabel[1];
        m_ScoreLabel = attrList.m_lstLabel[2];
        m_AwardItem = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[0]);
        m_GoBtn = attrList.m_lstGameObj[1];
        m_DoneObj = attrList.m_lstGameObj[2];
        UIEventListener.Get(m_GoBtn).onClick = OnGoClick;
    }

    public override void Awake()
    {
        InitInspector();
    }

    public void InitInfo(Tab_SYHFestivalCarnivalReward vData)
    {
        InitInspector();
        m_Data = vData;
        if (vData == null)
        {
            return;
        }
        int nCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.MDId);
        bool bDone = nCount >= vData.CountLimit;
        m_NameLabel.text = vData.ActivityName;
        m_CountLabel.text = (nCount < 0 ? 0 : (nCount > vData.CountLimit ? vData.CountLimit : nCount)) + "/" + vData.CountLimit;
        m_ScoreLabel.text = vData.Score.ToString();
        m_DoneObj.SetActive(bDone);
        m_GoBtn.SetActive(!bDone && nCount != -1 && vData.UIID > 0);

        CItem award = new CItem();
        award.ItemId = vData.AwardId;
        award.ItemCount = vData.AwardCount;
        m_AwardItem.ChangeItem(award);
        m_AwardItem.SetBtnOnClickNoneBtnAndNoneGetPath();
    }

    private void OnGoClick(GameObject go)
    {
        if (m_Data == null || m_Data.UIID <= 0)
        {
            return;
        }
        UIManager.ShowUI(m_Data.UIID);
    }
}
