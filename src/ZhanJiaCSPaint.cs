using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// 战甲画卷 page of the ZhanJia window: the painting level and experience of the season, the
/// reward of every level (PaintRewardItem: free and paid rewards, claimed through CG_GetPaintingReward),
/// the painting missions (PaintMissionItem, by time type) and the buttons that open the purchase
/// (597), the level purchase (600) and the reward preview (598).
/// </summary>
public class ZhanJiaCSPaint : ComponentBase
{
    private GameObject m_RewardItemPrefab;
    private UIGrid m_RewardGrid;
    private UIScrollView m_RewardScrollView;
    private GameObject m_MissionItemPrefab;
    private UIGrid m_MissionGrid;
    private GameObject m_PayedMark;
    private UILabel m_LevelLabel;
    private UILabel m_ExpLabel;
    private UISlider m_ExpSlider;
    private readonly List<UIButton> m_MissionTabs = new List<UIButton>();
    // The mission time types of the table, in order; tab i shows type m_MissionTypes[i].
    private readonly List<int> m_MissionTypes = new List<int>();

    private readonly List<PaintRewardItem> m_RewardItems = new List<PaintRewardItem>();
    private readonly List<PaintMissionItem> m_MissionItems = new List<PaintMissionItem>();
    // Mission time type shown (MissTimeType of the mission table), by the mission tab chosen.
    private int m_MissionType = -1;

    private ZhanJiaData ZhanJiaData
    {
        get { return GameManager.gameManager.PlayerDataPool.ZhanJiaData; }
    }

    public override void Awake()
    {
        // Prefab order: objects 0-4 are the reward item, its grid, its scroll view, the mission
        // item and its grid, 5 marks a bought painting; labels 0 and 1 are level and experience;
        // buttons 0-2 open the purchase, the level purchase and the preview, and from 3 on come
        // the mission tabs, one for each time type of the mission table.
        AttributeList attr = GetAttrList();
        m_RewardItemPrefab = attr.m_lstGameObj[0];
        m_RewardGrid = attr.m_lstGameObj[1].GetComponent<UIGrid>();
        m_RewardScrollView = attr.m_lstGameObj[2].GetComponent<UIScrollView>();
        m_MissionItemPrefab = attr.m_lstGameObj[3];
        m_MissionGrid = attr.m_lstGameObj[4].GetComponent<UIGrid>();
        m_PayedMark = attr.m_lstGameObj[5];
        m_LevelLabel = attr.m_lstLabel[0];
        m_ExpLabel = attr.m_lstLabel[1];
        m_ExpSlider = attr.m_lstGameObj[6].GetComponent<UISlider>();
        attr.m_lstUIButton[0].onClick.Add(new EventDelegate(OnBuyPaintBtnClick));
        attr.m_lstUIButton[1].onClick.Add(new EventDelegate(OnBuyLevelBtnClick));
        attr.m_lstUIButton[2].onClick.Add(new EventDelegate(OnPreviewBtnClick));
        List<Tab_ShenWangZhanJiaPaintingMiss> missions = DataInstance<Tab_ShenWangZhanJiaPaintingMiss>.Instance.ListData;
        for (int i = 0; i < missions.Count; i++)
        {
            if (!m_MissionTypes.Contains(missions[i].MissTimeType))
            {
                m_MissionTypes.Add(missions[i].MissTimeType);
            }
        }
        m_MissionTypes.Sort();
        for (int i = 0; i < m_MissionTypes.Count; i++)
        {
            UIButton tab = attr.m_lstUIButton[3 + i];
            m_MissionTabs.Add(tab);
            UIEventListener.Get(tab.gameObject).onClick = OnMissionTabClick;
        }
        if (m_MissionTypes.Count > 0)
        {
            m_MissionType = m_MissionTypes[0];
        }

        m_RewardItemPrefab.SetActive(false);
        m_MissionItemPrefab.SetActive(false);
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdatePaintBuyPanel, UpdatePainting);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckPaintRedPoint, UpdateRewards);
        UpdatePainting();
        UpdateMissions();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdatePaintBuyPanel, UpdatePainting);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckPaintRedPoint, UpdateRewards);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>Level, experience and the rewards.</summary>
    private void UpdatePainting()
    {
        WELTATROZhanJiaPainting painting = ZhanJiaData.ZhanJiaPaintingData;
        if (painting == null)
        {
            return;
        }
        UIManager.SetLabel(m_LevelLabel, painting.PaintingLevel.ToString());
        UIChecker.SetActive(m_PayedMark, painting.PaintingPayId > 0);

        // The next level's row gives the experience it needs.
        Tab_ShenWangZhanJiaPaintingReward next = DataInstance<Tab_ShenWangZhanJiaPaintingReward>.Instance.GetDataById(SeasonOffset() + painting.PaintingLevel + 1);
        if (next != null && next.Exp > 0)
        {
            UIManager.SetLabel(m_ExpLabel, painting.PaintingExp + "/" + next.Exp);
            if (m_ExpSlider != null)
            {
                m_ExpSlider.value = Mathf.Clamp01((float)painting.PaintingExp / next.Exp);
            }
        }
        else
        {
            UIManager.SetLabel(m_ExpLabel, "MAX");
            if (m_ExpSlider != null)
            {
                m_ExpSlider.value = 1f;
            }
        }
        UpdateRewards();
    }

    /// <summary>
    /// The reward rows of the season: odd seasons use ids 1 to 999, even seasons 1001 to 1999
    /// (as ZhanJiaData's red point reads them).
    /// </summary>
    private void UpdateRewards()
    {
        int offset = SeasonOffset();
        List<Tab_ShenWangZhanJiaPaintingReward> rows = DataInstance<Tab_ShenWangZhanJiaPaintingReward>.Instance.ListData;
        int count = 0;
        for (int i = 0; i < rows.Count; i++)
        {
            if (rows[i].ID <= offset || rows[i].ID > offset + 999)
            {
                continue;
            }
            PaintRewardItem item;
            if (count < m_RewardItems.Count)
            {
                item = m_RewardItems[count];
            }
            else
            {
                GameObject go = NGUITools.AddChild(m_RewardGrid.gameObject, m_RewardItemPrefab);
                item = CheckAndAddComp<PaintRewardItem>(go);
                m_RewardItems.Add(item);
            }
            item.gameObject.SetActive(true);
            item.InitItem(rows[i]);
            count++;
        }
        for (int i = count; i < m_RewardItems.Count; i++)
        {
            m_RewardItems[i].gameObject.SetActive(false);
        }
        m_RewardGrid.Reposition();
    }

    private void UpdateMissions()
    {
        List<PaintMissionItem> shown = new List<PaintMissionItem>();
        List<Tab_ShenWangZhanJiaPaintingMiss> rows = DataInstance<Tab_ShenWangZhanJiaPaintingMiss>.Instance.ListData;
        int count = 0;
        for (int i = 0; i < rows.Count; i++)
        {
            if (rows[i].MissTimeType != m_MissionType)
            {
                continue;
            }
            PaintMissionItem item;
            if (count < m_MissionItems.Count)
            {
                item = m_MissionItems[count];
            }
            else
            {
                GameObject go = NGUITools.AddChild(m_MissionGrid.gameObject, m_MissionItemPrefab);
                item = CheckAndAddComp<PaintMissionItem>(go);
                m_MissionItems.Add(item);
            }
            item.gameObject.SetActive(true);
            item.InitItem(rows[i]);
            shown.Add(item);
            count++;
        }
        for (int i = count; i < m_MissionItems.Count; i++)
        {
            m_MissionItems[i].gameObject.SetActive(false);
        }
        // Missions to claim first, then those under way, then the claimed ones (SortIndex).
        shown.Sort((a, b) => a.SortIndex.CompareTo(b.SortIndex));
        for (int i = 0; i < shown.Count; i++)
        {
            shown[i].transform.SetSiblingIndex(i);
        }
        m_MissionGrid.Reposition();
    }

    private int SeasonOffset()
    {
        return ZhanJiaData.CurrSeasonId % 2 == 1 ? 0 : 1000;
    }

    private void OnMissionTabClick(GameObject go)
    {
        for (int i = 0; i < m_MissionTabs.Count; i++)
        {
            if (m_MissionTabs[i].gameObject == go)
            {
                if (m_MissionType == m_MissionTypes[i])
                {
                    return;
                }
                GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
                m_MissionType = m_MissionTypes[i];
                UpdateMissions();
                return;
            }
        }
    }

    private void OnBuyPaintBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(597);
    }

    private void OnBuyLevelBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(600);
    }

    private void OnPreviewBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(598);
    }
}
