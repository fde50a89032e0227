using System.Collections.Generic;
using UnityEngine;
using Garrevex;

/// <summary>
/// The 完美情人 page of the marriage window (MarryUIRoot's fifth tab). Showing it asks the missions
/// (CG_OpenMarryMission, answered by GC_MarryMissionData); it shows one MarryMissionTargetItem row
/// a mission of the MarryActivityMission table (with its times done from MarryBaseData.MissionData)
/// and one MarryMissionRankItem row a reward of the MarryActivityMissionReward table (with its state
/// from PlayerDataPool.MarryRewardData, index row id - 1, against the love points), the rows of the
/// server's activity type only. The rows are redrawn on Event_CheckAllRedPoint, which the mission
/// data and the claim answers fire.
/// AttributeList: objects 0-1 the mission grid and row, 2-3 the reward grid and row; label 0 the
/// love points.
/// </summary>
public class MarryLoverActivityPanel : ComponentBase
{
    private GameObject m_TargetGrid;
    private GameObject m_TargetItem;
    private GameObject m_RewardGrid;
    private GameObject m_RewardItem;
    private UILabel m_LovePointsLabel;

    public override void Awake()
    {
        AttributeList attr = GetAttrList();
        m_TargetGrid = attr.m_lstGameObj[0];
        m_TargetItem = attr.m_lstGameObj[1];
        m_RewardGrid = attr.m_lstGameObj[2];
        m_RewardItem = attr.m_lstGameObj[3];
        m_LovePointsLabel = attr.m_lstLabel[0];
        m_TargetItem.SetActive(false);
        m_RewardItem.SetActive(false);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckAllRedPoint, Refresh);
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckAllRedPoint, Refresh);
    }

    public void Init()
    {
        NetworkSystem.Instance.SendMessage(new CG_OpenMarryMission());
        Refresh();
    }

    private void Refresh()
    {
        int activityType = GameManager.gameManager.ServerCfg.MarryPerfectActivityType;
        WELTATROMarryDailyMission missionData = GameManager.gameManager.PlayerDataPool.MarryBaseData.MissionData;
        int count = 0;
        List<Tab_MarryActivityMission> missions = DataInstance<Tab_MarryActivityMission>.Instance.ListData;
        for (int i = 0; i < missions.Count; i++)
        {
            if (missions[i].ActivityType != activityType)
            {
                continue;
            }
            MarryMission.TargetItem target = new MarryMission.TargetItem();
            target.vData = missions[i];
            if (missionData != null)
            {
                for (int j = 0; j < missionData.MarryMissionUnits.Count; j++)
                {
                    if (missionData.MarryMissionUnits[j].MissionId == missions[i].ID)
                    {
                        target.nCompTimes = missionData.MarryMissionUnits[j].CompTimes;
                    }
                }
            }
            target.nState = target.nCompTimes >= missions[i].limitTimes ? 1 : 0;
            CheckAndAddComp<MarryMissionTargetItem>(UITool.GetOrCreateGo(count++, m_TargetGrid.transform, m_TargetItem)).InitItem(target);
        }
        UITool.SetChildActiveFalse(count, m_TargetGrid.transform);

        WELTATROMarryRewardData rewardData = GameManager.gameManager.PlayerDataPool.MarryRewardData;
        int lovePoints = rewardData != null ? rewardData.MarryLovePoints : 0;
        m_LovePointsLabel.text = lovePoints.ToString();
        count = 0;
        List<Tab_MarryActivityMissionReward> rewards = DataInstance<Tab_MarryActivityMissionReward>.Instance.ListData;
        for (int i = 0; i < rewards.Count; i++)
        {
            if (rewards[i].ActivityType != activityType)
            {
                continue;
            }
            MarryMission.RewardItem reward = new MarryMission.RewardItem();
            reward.vData = rewards[i];
            int index = rewards[i].ID - 1;
            if (rewardData != null && index >= 0 && index < rewardData.MarryRewardState.Count)
            {
                reward.nState = rewardData.MarryRewardState[index];
            }
            CheckAndAddComp<MarryMissionRankItem>(UITool.GetOrCreateGo(count++, m_RewardGrid.transform, m_RewardItem)).InitItem(reward, lovePoints);
        }
        UITool.SetChildActiveFalse(count, m_RewardGrid.transform);
    }
}
