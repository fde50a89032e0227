using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;

/// <summary>
/// Racing task window (RacingTask, UI 634). UIManager registers it by window name. It lists the
/// racing tasks of the chosen type (1 to 3, the types XingYuRacingManager keeps red points for) as
/// RacingTaskItemLogic rows, claimable ones first by their OrderNum, and the ticket rewards of
/// XingYuTicketBonus as RacingTaskAwardItem rows; both lists follow Event_UpdateXingYuData. Its title
/// (AttributeList object 4) closes it.
/// </summary>
public class RacingTaskLogic : ComponentBase
{
    private const int TaskTypeCount = 3;

    private UIGrid m_TaskGrid;
    private GameObject m_TaskItem;
    private UIGrid m_AwardGrid;
    private GameObject m_AwardItem;
    private int m_TaskType = 1;

    public override void Awake()
    {
        // Slots: 0 the task grid, 1 the task row prefab, 2 the ticket reward grid, 3 its row
        // prefab, 4 the title; buttons 0 to 2 pick task types 1 to 3.
        AttributeList attrList = GetAttrList();
        m_TaskGrid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_TaskItem = attrList.m_lstGameObj[1];
        m_AwardGrid = attrList.m_lstGameObj[2].GetComponent<UIGrid>();
        m_AwardItem = attrList.m_lstGameObj[3];
        CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[4]).Init(634);
        for (int i = 0; i < TaskTypeCount; i++)
        {
            int nType = i + 1;
            attrList.m_lstUIButton[i].onClick.Add(new EventDelegate(() => { m_TaskType = nType; InitInfo(); }));
        }
        OnEnable();
        InitInfo();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateXingYuData, new Action(InitInfo));
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateXingYuData, new Action(InitInfo));
    }

    private void InitInfo()
    {
        List<WELTATROStarCraftMissionData> tasks = GameManager.gameManager.XingYuRacingManager.GetCurTaskByType(m_TaskType);
        List<RacingTaskItemLogic> items = new List<RacingTaskItemLogic>();
        for (int i = 0; i < tasks.Count; i++)
        {
            RacingTaskItemLogic item = CheckAndAddComp<RacingTaskItemLogic>(UITool.GetOrCreateGo(i, m_TaskGrid.transform, m_TaskItem, true));
            item.InitInfo(tasks[i]);
            items.Add(item);
        }
        UITool.SetChildActiveFalse(tasks.Count, m_TaskGrid.transform);
        items.Sort((a, b) => a.OrderNum.CompareTo(b.OrderNum));
        for (int i = 0; i < items.Count; i++)
        {
            items[i].transform.SetSiblingIndex(i);
        }
        m_TaskGrid.Reposition();

        List<Tab_XingYuTicketBonus> bonuses = DataInstance<Tab_XingYuTicketBonus>.Instance.ListData;
        for (int i = 0; i < bonuses.Count; i++)
        {
            CheckAndAddComp<RacingTaskAwardItem>(UITool.GetOrCreateGo(i, m_AwardGrid.transform, m_AwardItem, true)).InitInfo(bonuses[i]);
        }
        UITool.SetChildActiveFalse(bonuses.Count, m_AwardGrid.transform);
        m_AwardGrid.Reposition();
    }
}
