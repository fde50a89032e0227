/*
 * Fills one ticket-mission row from server mission data and its Tab_XingYuTicketMission row. It
 * sets the description, the ticket reward for the next stage, and one of three states: go-to
 * button, claim button, or finished icon. Each state sets OrderNum to the mission ID, plus 1000000
 * while in progress or 2000000 when finished, so for IDs under 1000000 ascending order puts
 * claimable missions first. Both buttons use the table row stored by InitInfo, so neither works
 * before InitInfo succeeds.
 */
using Garrevex;
using UnityEngine;
public class RacingTaskItemLogic : ComponentBase
{
    private GameObject m_AwardItem;
    private GameObject m_GetIcon;
    private UILabel m_DescLabel;
    private GameObject m_GoToBtn;
    private GameObject m_GetBtn;
    private UIItemCtrl m_AwardItemCtrl;

    private Tab_XingYuTicketMission _XingYuTicketMission;
    private int m_BitNum;
    /// <summary>
    /// Stays -1 until InitInfo sets it, and is left unchanged when the data or its table row is
    /// missing.
    /// </summary>
    public int OrderNum = -1;
    public override void Awake()
    {
        InitInspector();
    }
    public override void OnEnable()
    {
    }
    public override void OnDisable()
    {
    }

    private void InitInspector()
    {
        AttributeList _list = GetAttrList();
        m_AwardItem = _list.m_lstGameObj[0];
        m_AwardItemCtrl = CheckAndAddComp<UIItemCtrl>(m_AwardItem);
        m_GetIcon = _list.m_lstGameObj[1];

        m_DescLabel = _list.m_lstLabel[0];

        _list.m_lstUIButton[0].onClick.Add(new EventDelegate(GoToBtnClick));
        _list.m_lstUIButton[1].onClick.Add(new EventDelegate(GetBtnClick));

        m_GoToBtn = _list.m_lstUIButton[0].gameObject;
        m_GetBtn = _list.m_lstUIButton[1].gameObject;
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(18002);
    }

    public void InitInfo(WELTATROStarCraftMissionData weltaTroStarCraftMission)
    {
        if(weltaTroStarCraftMission == null)
        {
            return;
        }
        Tab_XingYuTicketMission _XingYuTicketMission = DataInstance<Tab_XingYuTicketMission>.Instance.GetDataById(weltaTroStarCraftMission.StarCraftMissionId);
        if(_XingYuTicketMission == null)
        {
            return;
        }
        this._XingYuTicketMission = _XingYuTicketMission;

        // Ends as the last element of RewardStageIDs, or -1 when the list is empty; missionStage +
        // 1 is then the stage whose threshold and reward are used below.
        int missionStage = -1;
        for (int i = 0; i < weltaTroStarCraftMission.RewardStageIDs.Count;i++)
        {
            missionStage = weltaTroStarCraftMission.RewardStageIDs[i];
        }

        // When the last listed stage is the final one (StageCount - 1), the mission counts as
        // finished. missionStage is stepped back one so the +1 indices below still point at the
        // final stage. Example: StageCount 3 with last stage 2 gives missionStage 1, so
        // StageList[2] is shown.
        if(missionStage == _XingYuTicketMission.StageCount-1)
        {
            missionStage = missionStage - 1;

            if(m_GoToBtn.activeSelf)
            {
                m_GoToBtn.SetActive(false);
            }
            if(m_GetBtn.activeSelf)
            {
                m_GetBtn.SetActive(false);
            }
            if(!m_GetIcon.activeSelf)
            {
                m_GetIcon.SetActive(true);
            }
            OrderNum = 2000000 + _XingYuTicketMission.ID;
        }
        else
        {
            if (m_GetIcon.activeSelf)
            {
                m_GetIcon.SetActive(false);
            }

            // Otherwise the claim button appears once CurProgress reaches the next threshold.
            // Example: StageList [10, 30, 60] with no stages listed (-1) and progress 12 compares
            // against StageList[0] = 10 and shows the claim button.
            if (weltaTroStarCraftMission.CurProgress >= _XingYuTicketMission.StageList[missionStage + 1])
            {
                if(m_GoToBtn.activeSelf)
                {
                    m_GoToBtn.SetActive(false);
                }
                if(!m_GetBtn.activeSelf)
                {
                    m_GetBtn.SetActive(true);
                }

                OrderNum = _XingYuTicketMission.ID;
            }
            else
            {
                if (!m_GoToBtn.activeSelf)
                {
                    m_GoToBtn.SetActive(true);
                }
                if (m_GetBtn.activeSelf)
                {
                    m_GetBtn.SetActive(false);
                }

                OrderNum = 1000000 + _XingYuTicketMission.ID;
            }
        }


        // The description receives the current progress and the threshold of the stage in play.
        m_DescLabel.text = string.Format(_XingYuTicketMission.MissionDesc, weltaTroStarCraftMission.CurProgress, _XingYuTicketMission.StageList[missionStage+1]);

        int rate = GameManager.gameManager.XingYuRacingManager.MenPiaoRate;

        Games.Item.CItem item = m_AwardItemCtrl.Item;
        if (item == null)
        {
            item = new Games.Item.CItem();
        }
        item.CleanUp();
        item.ItemId = 160400001;
        // The stage reward is scaled by MenPiaoRate as a percentage and truncated: a reward of 15
        // at rate 150 gives 22.5, shown as 22.
        float tickNum = _XingYuTicketMission.StageRewardList[missionStage + 1] * rate / 100.0f;
        item.ItemCount = (int)tickNum;
        m_AwardItemCtrl.ChangeItem(item, m_BitNum);
        m_AwardItemCtrl.SetBtnOnClickNoneBtn();
    }

    private void GoToBtnClick()
    {
        UIManager.CloseUI(634);

        // The callback runs after the target UI is shown. It caches UiNum, forwards UiNum as a tab
        // selection for UI 231, 385 and 628, and for UI 314 fires an enter-panel event with the
        // activity row when that row exists.
        UIManager.ShowUI(_XingYuTicketMission.UI, (bSync, vParam) =>
        {
            UIManager.AddCacheUIInfo(_XingYuTicketMission.UiNum);

            if(_XingYuTicketMission.UI == 231 || _XingYuTicketMission.UI == 385 || _XingYuTicketMission.UI == 628)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, _XingYuTicketMission.UiNum);
            }

            if(_XingYuTicketMission.UI == 314)
            {
                Garrevex.Tab_ActivityBase cfg = DataInstance<Tab_ActivityBase>.Instance.GetDataById((int)EActivityID.EA_VpBossAppear);
                if (cfg != null)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, Games.GlobeDefine.ECopySceneEnterType.Type_Exp, cfg);
                }
            }
        });
    }
    private void GetBtnClick()
    {
        // Claim request type 1 with the mission ID; RacingTaskAwardItem uses type 2 for ticket
        // bonuses.
        CG_XingYuReward_Ask ask = new CG_XingYuReward_Ask();
        ask.RewardType = 1;
        ask.Id = _XingYuTicketMission.ID;
        NetworkSystem.Instance.SendMessage(ask);
    }
}
