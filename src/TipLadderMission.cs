using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// Logic of the "TipLadderMission" window (the ladder missions, opened by the match page's mission
/// button); UIManager registers it for that window name. One LadderMissionItem a mission of the
/// player's ladder data, redrawn when the ladder data arrives again (a claimed reward); its close button closes it.
/// </summary>
public class TipLadderMission : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_ItemRoot;
    private GameObject m_Item;

    public override void Awake()
    {
        m_Grid = transform.Find("ScrollView/Grid").GetComponent<UIGrid>();
        m_ItemRoot = transform.Find("ItemRoot").gameObject;
        m_Item = transform.Find("ItemRoot/Item").gameObject;
        UIEventListener.Get(transform.Find("CloseBtn").gameObject).onClick = delegate { UIManager.CloseUI(353); };
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateLadderRedPoint, UpdateMissions);
        UpdateMissions();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateLadderRedPoint, UpdateMissions);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void UpdateMissions()
    {
        List<WELTATROLadderMissionUnit> list = GameManager.gameManager.PlayerDataPool.LadderData.LadderMission;
        NGUITools.HideChildren(m_Grid, m_ItemRoot, 0);
        for (int i = 0; i < list.Count; i++)
        {
            GameObject go = NGUITools.GetChild(m_Grid, m_ItemRoot, m_Item);
            CheckAndAddComp<LadderMissionItem>(go).InitItem(list[i], i);
        }
        m_Grid.Reposition();
    }
}
