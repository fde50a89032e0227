using Garrevex;
using UnityEngine;

/// <summary>
/// One chapter row in the left list of the combat-up (god king road) screen: its name, the
/// selected mark and the red point. A click deselects every row, selects this one and switches
/// the screen to the chapter.
/// </summary>
public class GodKingItem : ComponentBase
{
    private int m_ChapterId = -1;
    private UILabel m_NameLabel;
    private GameObject m_SelectObj;
    private GameObject m_RedPoint;

    public override void Awake()
    {
        base.Awake();
        FindWidgets();
        UIEventListener.Get(gameObject).onClick = OnItemClick;
    }

    private void FindWidgets()
    {
        if (m_NameLabel == null)
        {
            Transform name = transform.Find("Name");
            m_NameLabel = name != null ? name.GetComponent<UILabel>() : null;
        }
        if (m_SelectObj == null)
        {
            Transform select = transform.Find("Select");
            m_SelectObj = select != null ? select.gameObject : null;
        }
        if (m_RedPoint == null)
        {
            Transform red = transform.Find("RedPoint");
            m_RedPoint = red != null ? red.gameObject : null;
        }
    }

    /// <summary>
    /// Shows chapter nChapterId (a Tab_StrengthenSubClass row) of nShowNum shown chapters. On the
    /// first build (bInit) the row starts unselected.
    /// </summary>
    public void InitItem(int nChapterId, int nShowNum, bool bInit)
    {
        FindWidgets();
        m_ChapterId = nChapterId;
        Tab_StrengthenSubClass tab = DataInstance<Tab_StrengthenSubClass>.Instance.GetDataById(nChapterId);
        if (m_NameLabel != null)
        {
            m_NameLabel.text = tab != null ? tab.Name : nChapterId.ToString();
        }
        if (bInit)
        {
            SetSelectFalse();
        }
        ShowRedPoint(tab != null && GameManager.gameManager.UpAndRedPointManager.WhetherHaveUnReceived(tab));
    }

    public void SetSelectTrue()
    {
        FindWidgets();
        if (m_SelectObj != null)
        {
            m_SelectObj.SetActive(true);
        }
    }

    public void SetSelectFalse()
    {
        FindWidgets();
        if (m_SelectObj != null)
        {
            m_SelectObj.SetActive(false);
        }
    }

    public void ShowRedPoint(bool bShow)
    {
        FindWidgets();
        if (m_RedPoint != null)
        {
            m_RedPoint.SetActive(bShow);
        }
    }

    private void OnItemClick(GameObject go)
    {
        if (m_ChapterId < 0)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_SetCombatUpAllFalse);
        SetSelectTrue();
        CEventManager.Instance.FireEvent<int>(EEventType.Event_SwitctCombatUpPanel, m_ChapterId);
    }
}
