using System.Collections.Generic;
using UnityEngine;
using Garrevex;

/// <summary>
/// One top-level entry of the team target list (MyTeamUILogic): a target, or a class of targets
/// whose entries open under it in "ChildList". The entry and its children are named after their
/// target ids, which the team panel's click handlers read back. A class entry with no child
/// (none the player may choose) is hidden.
/// Widgets: "Name", "Arrow", "Select"; "ChildList" (UIGrid) whose first child is the template of
/// a child entry ("Name", "Select").
/// </summary>
public class TeamPlatformItemUILogic : ComponentBase
{
    private int m_TargetId = -1;
    private UIEventListener.VoidDelegate m_MainClick;
    private UIEventListener.VoidDelegate m_ChildClick;
    private List<int> m_ChildIds = new List<int>();
    private Transform m_ChildList;
    private GameObject m_ChildTemplate;
    private GameObject m_Arrow;
    private GameObject m_Select;
    private bool m_bShowingChild = false;

    // The entry is shown in the list.
    public bool Active
    {
        get { return gameObject.activeSelf; }
    }

    public bool IsShowingChild
    {
        get { return m_bShowingChild; }
    }

    public override void Awake()
    {
        m_ChildList = transform.Find("ChildList");
        if (m_ChildList != null && m_ChildList.childCount > 0)
        {
            m_ChildTemplate = m_ChildList.GetChild(0).gameObject;
            m_ChildTemplate.SetActive(false);
        }
        Transform trans = transform.Find("Arrow");
        m_Arrow = trans != null ? trans.gameObject : null;
        trans = transform.Find("Select");
        m_Select = trans != null ? trans.gameObject : null;
    }

    /// <summary>
    /// Sets the entry up for the target (-1 is "no target", shown with strNoTarget); mainClick opens
    /// a class, childClick chooses a target.
    /// </summary>
    public void Init(int nTargetId, UIEventListener.VoidDelegate mainClick, UIEventListener.VoidDelegate childClick, string strNoTarget)
    {
        m_TargetId = nTargetId;
        m_MainClick = mainClick;
        m_ChildClick = childClick;
        Tab_TeamPlatform data = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(nTargetId);
        SetName(transform, data != null ? data.Name : strNoTarget);
        ClearChildren();
        SetSelect(m_Select, false);
        UIEventListener.Get(gameObject).onClick = OnItemClick;
    }

    /// <summary>Once every target is added: a class without children is hidden, the list folded.</summary>
    public void Init()
    {
        Tab_TeamPlatform data = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(m_TargetId);
        bool bClass = data != null && data.ContainChild;
        gameObject.SetActive(!bClass || m_ChildIds.Count > 0);
        if (m_Arrow != null)
        {
            m_Arrow.SetActive(m_ChildIds.Count > 0);
        }
        SetChildList(false);
    }

    public void AddChild(int nTargetId)
    {
        if (m_ChildList == null || m_ChildTemplate == null || m_ChildIds.Contains(nTargetId))
        {
            return;
        }
        Tab_TeamPlatform data = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(nTargetId);
        if (data == null)
        {
            return;
        }
        GameObject child = NGUITools.AddChild(m_ChildList.gameObject, m_ChildTemplate);
        child.name = nTargetId.ToString();
        child.SetActive(true);
        SetName(child.transform, data.Name);
        SetSelect(FindChild(child.transform, "Select"), false);
        UIEventListener.Get(child).onClick = OnChildBtnClick;
        m_ChildIds.Add(nTargetId);
    }

    public void SetChildList(bool bShow)
    {
        m_bShowingChild = bShow && m_ChildIds.Count > 0;
        if (m_ChildList == null)
        {
            return;
        }
        m_ChildList.gameObject.SetActive(m_bShowingChild);
        if (m_bShowingChild)
        {
            UIGrid grid = m_ChildList.GetComponent<UIGrid>();
            if (grid != null)
            {
                grid.Reposition();
            }
        }
        if (m_Arrow != null)
        {
            m_Arrow.transform.localRotation = m_bShowingChild ? Quaternion.Euler(0, 0, 180) : Quaternion.identity;
        }
    }

    // Clears the chosen marks of the entry and its children.
    public void SetChildFalse()
    {
        SetSelect(m_Select, false);
        if (m_ChildList == null)
        {
            return;
        }
        for (int i = 0; i < m_ChildList.childCount; i++)
        {
            SetSelect(FindChild(m_ChildList.GetChild(i), "Select"), false);
        }
    }

    // As if the entry were clicked.
    public void OnMainBtnClick()
    {
        OnItemClick(gameObject);
    }

    // A child entry chosen: the team panel takes its target, then the entry is marked.
    public void OnChildBtnClick(GameObject go)
    {
        if (m_ChildClick != null)
        {
            m_ChildClick(go);
        }
        SetSelect(FindChild(go.transform, "Select"), true);
    }

    // A class opens or folds its children; a plain target is chosen like a child.
    private void OnItemClick(GameObject go)
    {
        if (m_ChildIds.Count > 0)
        {
            if (m_MainClick != null)
            {
                m_MainClick(gameObject);
            }
            return;
        }
        if (m_ChildClick != null)
        {
            m_ChildClick(gameObject);
        }
        SetSelect(m_Select, true);
    }

    private void ClearChildren()
    {
        m_ChildIds.Clear();
        if (m_ChildList == null)
        {
            return;
        }
        for (int i = m_ChildList.childCount - 1; i >= 0; i--)
        {
            GameObject child = m_ChildList.GetChild(i).gameObject;
            if (child != m_ChildTemplate)
            {
                Object.Destroy(child);
            }
        }
    }

    private static void SetName(Transform trans, string strName)
    {
        Transform nameTrans = trans.Find("Name");
        if (nameTrans != null)
        {
            UIManager.SetLabel(nameTrans.GetComponent<UILabel>(), strName);
        }
    }

    private static GameObject FindChild(Transform trans, string strName)
    {
        Transform child = trans.Find(strName);
        return child != null ? child.gameObject : null;
    }

    private static void SetSelect(GameObject go, bool bSelect)
    {
        if (go != null)
        {
            go.SetActive(bSelect);
        }
    }
}
