using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// Other-missions page of the mission screen: the branch missions (Tab_MissionBase.MissionType 1)
/// the player holds, then those that can be accepted, as BranchItem rows; the selected one is shown
/// in the right-hand info panel. The first row is selected automatically until the player picks one.
/// </summary>
public class MissionLogic_Other : MissionLogic_Base
{
    // Tab_MissionBase.MissionType of branch missions (MissionManager opens this page for them).
    private const int BranchMissionType = 1;

    private GameObject m_ItemPrefab;
    private UIGrid m_Grid;
    private UIScrollView m_ScrollView;

    // Cleared by a row click, so list refreshes keep the player's choice.
    public bool m_bAutoSelect = true;

    private readonly List<MissionUnit> m_Missions = new List<MissionUnit>();
    private readonly List<BranchItem> m_Items = new List<BranchItem>();

    public override void Awake()
    {
        InitAttr();
        base.Awake();
    }

    private void InitAttr()
    {
        AttributeList attr = gameObject.GetComponent<AttributeList>();
        m_ItemPrefab = attr.m_lstGameObj[0];
        m_Grid = attr.m_lstGameObj[1].GetComponent<UIGrid>();
        m_ScrollView = attr.m_lstGameObj[2].GetComponent<UIScrollView>();
    }

    public override void OnEnable()
    {
        base.OnEnable();
        // Awake calls OnEnable before the info panel exists; the first fill is then Awake's.
        if (m_MissionInfos != null)
        {
            UpdateMissionInfo();
        }
    }

    protected override void UpdateMissionInfo()
    {
        RefreshList();
        MissionUnit select = null;
        if (!m_bAutoSelect && m_CurrentMissionUnit != null)
        {
            select = FindMission(m_CurrentMissionUnit.MissionId);
        }
        if (select == null && m_Missions.Count > 0)
        {
            select = m_Missions[0];
        }
        SelectMission(select);
    }

    /// <summary>
    /// Shows one mission (a jump from elsewhere). A mission the player does not hold yet is accepted
    /// first when accept is true. updateAtOnce rebuilds the list before selecting.
    /// </summary>
    public void UpdateMissionInfo(int missionId, bool accept, bool updateAtOnce)
    {
        if (updateAtOnce)
        {
            RefreshList();
        }
        MissionUnit unit = FindMission(missionId);
        if (unit == null || unit.State == EMission_State.Mission_Invalid)
        {
            if (accept && !GameManager.gameManager.MissionManager.IsHaveMission(missionId))
            {
                GameManager.gameManager.MissionManager.Mission_Accept(missionId);
            }
            if (unit == null)
            {
                unit = new MissionUnit(missionId);
                unit.State = EMission_State.Mission_Invalid;
            }
        }
        m_bAutoSelect = false;
        SelectMission(unit);
    }

    public override void SetCurrentMission(MissionUnit vMissionUnit)
    {
        base.SetCurrentMission(vMissionUnit);
        int selectedId = vMissionUnit != null ? vMissionUnit.MissionId : -1;
        for (int i = 0; i < m_Items.Count; i++)
        {
            m_Items[i].SetSelect(m_Items[i].MissionId == selectedId);
        }
        if (m_MissionInfos != null)
        {
            ResetMission();
        }
    }

    private void SelectMission(MissionUnit unit)
    {
        SetCurrentMission(unit);
    }

    private MissionUnit FindMission(int missionId)
    {
        for (int i = 0; i < m_Missions.Count; i++)
        {
            if (m_Missions[i].MissionId == missionId)
            {
                return m_Missions[i];
            }
        }
        return null;
    }

    private void RefreshList()
    {
        m_Missions.Clear();

        MissionManager missionManager = GameManager.gameManager.MissionManager;
        List<MissionUnit> held = missionManager.GetMissionsByType((EMission_Type)BranchMissionType);
        held.Sort((a, b) => a.MissionId.CompareTo(b.MissionId));
        m_Missions.AddRange(held);
        MyListPool<MissionUnit>.Recycle(held);

        List<int> canAccept = missionManager.MissionCache.GetMissionCanAccept(BranchMissionType, -1);
        for (int i = 0; i < canAccept.Count; i++)
        {
            if (FindMission(canAccept[i]) == null && DataInstance<Tab_MissionBase>.Instance.GetDataById(canAccept[i]) != null)
            {
                // Not accepted yet.
                MissionUnit unit = new MissionUnit(canAccept[i]);
                unit.State = EMission_State.Mission_Invalid;
                m_Missions.Add(unit);
            }
        }

        m_Items.Clear();
        Transform gridTr = m_Grid.transform;
        for (int i = 0; i < m_Missions.Count; i++)
        {
            GameObject go = i < gridTr.childCount
                ? gridTr.GetChild(i).gameObject
                : NGUITools.AddChild(m_Grid.gameObject, m_ItemPrefab);
            go.SetActive(true);
            BranchItem item = CheckAndAddComp<BranchItem>(go);
            item.Init(this, m_Missions[i]);
            m_Items.Add(item);
        }
        for (int i = m_Missions.Count; i < gridTr.childCount; i++)
        {
            gridTr.GetChild(i).gameObject.SetActive(false);
        }
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
    }
}
