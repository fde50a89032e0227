/*
 * Drives the image-level tab of the QiBao panel. Init looks up the widgets and subscribes to the
 * two update events once, then redraws on every call. RefreshAll reads the AcWGQiBaoDataList from
 * the player data pool, fills the level, the exp bar, the cost count and the senior button, and
 * then rebuilds the reward rows. The buttons only send requests, so the screen changes when a
 * reply fires one of the events, and both handlers redraw the whole tab. OnDestroy unsubscribes
 * only when Init has subscribed.
 */
using System.Collections.Generic;
using Garrevex;
using Games.GlobeDefine;
using UnityEngine;

/// <summary>
/// 奇宝形象奖励: the image-level tab of the QiBao (万古奇宝) panel. It shows the image level and exp
/// (AcWGQiBaoDataList), the count of the level-up item, a level-up and a quick level-up button
/// (CG_UpdateWanGuPropExp), the senior-unlock button, and the list of level rewards whose claim
/// buttons send CG_UpdateWanGuPropReward. It refreshes on Event_UpdateAcQBPropExp and
/// Event_UpdateAcQBPropReward.
/// Nodes: "Level", "Exp", "CostNum" (UILabel), "ExpSlider" (UISlider), "LevelUpBtn", "QuickBtn",
/// "SeniorBtn", "Grid" (UIGrid) with a row template "Grid/Item" (children "Level" label, "GetBtn",
/// "Done").
/// </summary>
public class AcQBLevelAwUI : ComponentBase
{
    private UILabel m_Level;
    private UILabel m_Exp;
    private UILabel m_CostNum;
    private UISlider m_ExpSlider;
    private GameObject m_SeniorBtn;
    private UIGrid m_Grid;
    private GameObject m_ItemTemplate;
    /// <summary>
    /// Rows are reused across refreshes. A row is cloned from the template only when the list grows
    /// past the rows already made, hidden when the list shrinks, and never destroyed here.
    /// </summary>
    private readonly List<GameObject> m_Rows = new List<GameObject>();
    /// <summary>
    /// Lets Init be called again just to refresh without looking up widgets or registering the
    /// handlers twice. OnDestroy checks it so that an instance whose Init never ran does not
    /// unregister.
    /// </summary>
    private bool m_bInited = false;

    private AcWGQiBaoDataList QiBaoData
    {
        // Read from the pool on each access rather than cached, so every refresh sees the pool's
        // current object.
        get { return GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList; }
    }

    public void Init()
    {
        if (!m_bInited)
        {
            m_bInited = true;
            m_Level = FindComp<UILabel>("Level");
            m_Exp = FindComp<UILabel>("Exp");
            m_CostNum = FindComp<UILabel>("CostNum");
            m_ExpSlider = FindComp<UISlider>("ExpSlider");
            SetClick("LevelUpBtn", OnLevelUpClick);
            SetClick("QuickBtn", OnQuickClick);
            // SetClick returns the node so that RefreshAll can hide the senior button once the
            // senior track is open. A missing node gives null, which RefreshAll checks for.
            m_SeniorBtn = SetClick("SeniorBtn", OnSeniorClick);
            m_Grid = FindComp<UIGrid>("Grid");
            if (m_Grid != null)
            {
                Transform trans = m_Grid.transform.Find("Item");
                if (trans != null)
                {
                    m_ItemTemplate = trans.gameObject;
                    // The template stays hidden so it never shows as a row itself.
                    // RefreshRewardList activates each clone explicitly.
                    m_ItemTemplate.SetActive(false);
                }
            }
            // Both handlers ignore their arguments and call RefreshAll.
            CEventManager.Instance.RegisterEvent<List<int>, bool, int>(EEventType.Event_UpdateAcQBPropExp, OnPropExp);
            CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateAcQBPropReward, OnPropReward);
        }
        RefreshAll();
    }

    public override void OnDestroy()
    {
        if (m_bInited)
        {
            CEventManager.Instance.UnRegisterEvent<List<int>, bool, int>(EEventType.Event_UpdateAcQBPropExp, OnPropExp);
            CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateAcQBPropReward, OnPropReward);
        }
        base.OnDestroy();
    }

    private T FindComp<T>(string strName) where T : Component
    {
        // The path is relative to this object, so nested paths such as "Grid/Item" work. A missing
        // node or component yields null, and every widget use checks for null first.
        Transform trans = transform.Find(strName);
        return trans != null ? trans.GetComponent<T>() : null;
    }

    private GameObject SetClick(string strName, UIEventListener.VoidDelegate del)
    {
        Transform trans = transform.Find(strName);
        if (trans == null)
            return null;
        UIEventListener.Get(trans.gameObject).onClick = del;
        return trans.gameObject;
    }

    private void OnPropExp(List<int> criticalCount, bool isQuick, int nMoneyCost)
    {
        RefreshAll();
    }

    private void OnPropReward(int nType)
    {
        RefreshAll();
    }

    private void RefreshAll()
    {
        AcWGQiBaoDataList data = QiBaoData;
        UIManager.SetLabel(m_Level, data.CurLevel.ToString());
        // The exp needed comes from the row for the next level. For example, CurExp 30 with
        // next.Exp 120 shows "30/120" with the bar at 0.25; exp above the requirement clamps the
        // bar to 1.
        Tab_ActWanGuPropLevelBase next = data.GetTabActWanGuPropLevelBase(data.CurLevel + 1);
        // A missing next-level row or a zero requirement is treated as the top level, which also
        // avoids dividing by zero.
        if (next != null && next.Exp > 0)
        {
            UIManager.SetLabel(m_Exp, data.CurExp + "/" + next.Exp);
            if (m_ExpSlider != null)
                m_ExpSlider.value = Mathf.Clamp01((float)data.CurExp / next.Exp);
        }
        else
        {
            // Highest level: the bar stays full.
            UIManager.SetLabel(m_Exp, data.CurExp.ToString());
            if (m_ExpSlider != null)
                m_ExpSlider.value = 1f;
        }
        // Shows the item count held in the bag against the cost of one level-up, for example 3
        // held of 5 gives "3/5". If the config row is missing, the label keeps its old text.
        Tab_ActWanGuConfig config = DataInstance<Tab_ActWanGuConfig>.Instance.GetDataById(data.AcWGQiBaoId);
        if (config != null)
        {
            int nHave = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(config.PropLevelCostItemId);
            UIManager.SetLabel(m_CostNum, nHave + "/" + config.PropCostNum);
        }
        if (m_SeniorBtn != null)
            m_SeniorBtn.SetActive(!data.IsSeniorOpened);
        RefreshRewardList();
    }

    private void RefreshRewardList()
    {
        if (m_Grid == null || m_ItemTemplate == null)
            return;
        // Rows map to list entries by position, one row for each entry.
        List<WanGuPropLevelData> list = QiBaoData.AcQBLevelAwDataList;
        for (int i = 0; i < list.Count; i++)
        {
            if (i >= m_Rows.Count)
                m_Rows.Add(NGUITools.AddChild(m_Grid.gameObject, m_ItemTemplate));
            m_Rows[i].SetActive(true);
            FillRow(m_Rows[i], list[i]);
        }
        for (int i = list.Count; i < m_Rows.Count; i++)
            m_Rows[i].SetActive(false);
        // Repositions after rows were shown or hidden, so the grid lays out the current count.
        m_Grid.Reposition();
    }

    private void FillRow(GameObject row, WanGuPropLevelData data)
    {
        if (row == null || data == null)
            return;
        // Levels of the senior track carry 1000 on top of the level.
        int nLevel = data.Level % 1000;
        // For example, data.Level 1005 gives nLevel 5, and the row counts as reached once CurLevel
        // is 5 or more.
        bool bReached = nLevel <= QiBaoData.CurLevel;
        // Before the senior track opens, claiming the low reward alone marks the row done. After
        // it opens, the high reward must also be claimed.
        bool bDone = data.LowRewardStatus && (!QiBaoData.IsSeniorOpened || data.HighRewardStatus);
        Transform trans = row.transform;
        Transform level = trans.Find("Level");
        if (level != null)
            UIManager.SetLabel(level.GetComponent<UILabel>(), nLevel.ToString());
        Transform getBtn = trans.Find("GetBtn");
        if (getBtn != null)
        {
            // The claim button shows only on a reached row that is not yet done.
            getBtn.gameObject.SetActive(bReached && !bDone);
            // Copied into a local so the closure sends this row's full level id, including any
            // senior offset, rather than the shortened display level. Assigning onClick replaces
            // the handler, so a reused row does not keep an older row's handler.
            int nLevelId = data.Level;
            UIEventListener.Get(getBtn.gameObject).onClick = delegate (GameObject go)
            {
                CG_UpdateWanGuPropRewardHandler.Execute((int)EAcWGQiBaoPropOpenType.LevelReward, nLevelId);
            };
        }
        Transform done = trans.Find("Done");
        if (done != null)
            done.gameObject.SetActive(bDone);
    }

    private void OnLevelUpClick(GameObject go)
    {
        // Blocks a new request while the data pool's slider-playing flag is set.
        if (QiBaoData.IsSliderPlaying)
            return;
        CG_UpdateWanGuPropExpHandler.Execute(false);
    }

    private void OnQuickClick(GameObject go)
    {
        if (QiBaoData.IsSliderPlaying)
            return;
        CG_UpdateWanGuPropExpHandler.Execute(true);
    }

    private void OnSeniorClick(GameObject go)
    {
        // Sends nothing once the senior track is open, which is also when RefreshAll hides this
        // button.
        if (QiBaoData.IsSeniorOpened)
            return;
        CG_UpdateWanGuPropRewardHandler.Execute((int)EAcWGQiBaoPropOpenType.SeniorOpen);
    }
}
