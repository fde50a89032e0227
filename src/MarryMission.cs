using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// 完美情人 missions panel: the rows that MarryMissionTargetItem (a mission with how often it was done)
/// and MarryMissionRankItem (a love point reward with its taken state) show. While the panel is open
/// it is Instance, and the reward answers refresh its reward list (UpdateRewardList).
/// </summary>
public class MarryMission : ComponentBase
{
    public class TargetItem
    {
        public Tab_MarryActivityMission vData;
        // Times done so far.
        public int nCompTimes;
        // 0 while not reached, else reached.
        public int nState;
    }

    public class RewardItem
    {
        public Tab_MarryActivityMissionReward vData;
        // 0 while not taken, else taken.
        public int nState;
    }

    /// <summary>The open panel, null while it is closed.</summary>
    public static MarryMission Instance { get; private set; }

    private UIGrid m_RewardGrid;
    private GameObject m_RewardItemObj;
    private UILabel m_LovePointsLabel;
    private readonly List<RewardItem> m_RewardList = new List<RewardItem>();

    /// <summary>
    /// AttributeList: 0 the grid of reward rows, 1 the reward row template; label 0 the love points.
    /// </summary>
    public override void Awake()
    {
        AttributeList vList = GetAttrList();
        m_RewardGrid = vList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_RewardItemObj = vList.m_lstGameObj[1];
        m_RewardItemObj.SetActive(false);
        m_LovePointsLabel = vList.m_lstLabel[0];
    }

    public override void OnEnable()
    {
        base.OnEnable();
        Instance = this;
        UpdateRewardList();
    }

    public override void OnDisable()
    {
        base.OnDisable();
        if (Instance == this)
        {
            Instance = null;
        }
    }

    /// <summary>
    /// One row per love point reward of the table, in table order, with the state the server sent
    /// for it (the state list is in reward id order, id 1 first); a reward the server sent no state
    /// for counts as not taken.
    /// </summary>
    public void UpdateRewardList()
    {
        WELTATROMarryRewardData rewardData = GameManager.gameManager.PlayerDataPool.MarryRewardData;
        int nLovePoints = rewardData != null ? rewardData.MarryLovePoints : 0;
        m_RewardList.Clear();
        List<Tab_MarryActivityMissionReward> rows = DataInstance<Tab_MarryActivityMissionReward>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            RewardItem item = new RewardItem();
            item.vData = rows[i];
            int index = rows[i].ID - 1;
            item.nState = rewardData != null && index >= 0 && index < rewardData.MarryRewardState.Count ? rewardData.MarryRewardState[index] : 0;
            m_RewardList.Add(item);
        }

        for (int i = 0; i < m_RewardList.Count; i++)
        {
            GameObject go = UITool.GetOrCreateGo(i, m_RewardGrid.transform, m_RewardItemObj);
            CheckAndAddComp<MarryMissionRankItem>(go).InitItem(m_RewardList[i], nLovePoints);
        }
        UITool.SetChildActiveFalse(m_RewardList.Count, m_RewardGrid.transform);
        m_RewardGrid.Reposition();
        m_LovePointsLabel.text = nLovePoints.ToString();
    }
}
