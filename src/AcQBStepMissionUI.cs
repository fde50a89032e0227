/*
 * Shows the stage-mission tab. Init looks up the grid, the row template and the box count once and
 * subscribes to the mission-update event. On every call it then asks the server for fresh data and
 * draws what the data pool holds now. Each row mirrors the mission at the same list position, and
 * its Status decides the claim button, the done mark and the progress text. Claim buttons only
 * send a request; the update event then redraws one row or the whole list.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// 奇宝阶段任务: the stage-mission tab of the QiBao (万古奇宝) panel. It lists the missions the server
/// sent (AcWGQiBaoDataList.AcQBStepMissionDataList) with their progress, and a claim button on each
/// claimable one that sends CG_WanGuMissionDataReward. Rows refresh on Event_UpdateAcQBStepMissionAwList
/// (-1 rebuilds the list).
/// Nodes: "Grid" (UIGrid) with a row template "Grid/Item" (children "Desc", "Progress" labels,
/// "GetBtn", "Done"), "BoxNum" (UILabel).
/// </summary>
public class AcQBStepMissionUI : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_ItemTemplate;
    private UILabel m_BoxNum;
    private readonly List<GameObject> m_Rows = new List<GameObject>();
    /// <summary>
    /// Guards the one-time lookup and the event registration, so Init can be called again just to
    /// refresh. OnDestroy unregisters only when this is set.
    /// </summary>
    private bool m_bInited = false;

    private AcWGQiBaoDataList QiBaoData
    {
        get { return GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList; }
    }

    public void Init()
    {
        if (!m_bInited)
        {
            m_bInited = true;
            m_Grid = FindComp<UIGrid>("Grid");
            if (m_Grid != null)
            {
                Transform trans = m_Grid.transform.Find("Item");
                if (trans != null)
                {
                    m_ItemTemplate = trans.gameObject;
                    m_ItemTemplate.SetActive(false);
                }
            }
            m_BoxNum = FindComp<UILabel>("BoxNum");
            CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateAcQBStepMissionAwList, OnMissionUpdate);
        }
        // The panel data may be stale: ask the server; its reply refreshes the list.
        CG_UpdateWanGuDataHandler.Execute();
        // Draws the current data right away, so the tab is filled while the request is still
        // pending.
        RefreshList();
    }

    public override void OnDestroy()
    {
        if (m_bInited)
            CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateAcQBStepMissionAwList, OnMissionUpdate);
        base.OnDestroy();
    }

    private T FindComp<T>(string strName) where T : Component
    {
        Transform trans = transform.Find(strName);
        return trans != null ? trans.GetComponent<T>() : null;
    }

    private void OnMissionUpdate(int nMissionId)
    {
        // A mission id of -1 asks for a full rebuild.
        if (nMissionId == -1)
        {
            RefreshList();
            return;
        }
        List<WanGuMissionUnitData> list = QiBaoData.AcQBStepMissionDataList;
        // Rows follow list positions, so a match at index i redraws only row i. The loop stops at
        // the shorter of the list and the rows.
        for (int i = 0; i < list.Count && i < m_Rows.Count; i++)
        {
            if (list[i] != null && list[i].Id == nMissionId)
            {
                FillRow(m_Rows[i], list[i]);
                return;
            }
        }
        // An id that no drawn row holds, such as a mission beyond the current rows, falls back to
        // a full rebuild.
        RefreshList();
    }

    private void RefreshList()
    {
        // The box count is updated even when the grid or the template is missing.
        if (m_BoxNum != null)
            UIManager.SetLabel(m_BoxNum, QiBaoData.BaoXiangNum.ToString());
        if (m_Grid == null || m_ItemTemplate == null)
            return;
        List<WanGuMissionUnitData> list = QiBaoData.AcQBStepMissionDataList;
        for (int i = 0; i < list.Count; i++)
        {
            if (i >= m_Rows.Count)
                m_Rows.Add(NGUITools.AddChild(m_Grid.gameObject, m_ItemTemplate));
            m_Rows[i].SetActive(true);
            FillRow(m_Rows[i], list[i]);
        }
        for (int i = list.Count; i < m_Rows.Count; i++)
            m_Rows[i].SetActive(false);
        m_Grid.Reposition();
    }

    private void FillRow(GameObject row, WanGuMissionUnitData data)
    {
        if (row == null || data == null)
            return;
        // The description and the goal come from the table row for this mission id. A missing row
        // leaves the description empty and the goal at 0.
        Tab_ActWanGuMissionBase tab = DataInstance<Tab_ActWanGuMissionBase>.Instance.GetDataById(data.Id);
        Transform trans = row.transform;
        Transform desc = trans.Find("Desc");
        if (desc != null)
            UIManager.SetLabel(desc.GetComponent<UILabel>(), tab != null ? StrDictionary.GetClientDictionaryString(tab.StrDictID, tab.GoalNum) : "");
        Transform progress = trans.Find("Progress");
        if (progress != null)
        {
            long goal = tab != null ? tab.GoalNum : 0;
            // A mission that is not done shows its progress capped at the goal: progress 3 with
            // goal 5 shows "3/5", and progress 7 shows "5/5". Any other status shows the goal over
            // the goal.
            long cur = data.Status == (int)EAcWGQiBaoAwType.NoDone ? System.Math.Min(data.Progress, goal) : goal;
            UIManager.SetLabel(progress.GetComponent<UILabel>(), cur + "/" + goal);
        }
        Transform getBtn = trans.Find("GetBtn");
        if (getBtn != null)
        {
            getBtn.gameObject.SetActive(data.Status == (int)EAcWGQiBaoAwType.CanGet);
            // The id is copied per row so the closure claims this row's mission. Assigning onClick
            // replaces any handler left from an earlier fill of a reused row.
            int nId = data.Id;
            UIEventListener.Get(getBtn.gameObject).onClick = delegate (GameObject go)
            {
                CG_WanGuMissionDataRewardHandler.Execute(nId);
            };
        }
        Transform done = trans.Find("Done");
        if (done != null)
            done.gameObject.SetActive(data.Status == (int)EAcWGQiBaoAwType.AwDone);
    }
}
