/*
 * Lists the player's owned titles as grid rows, lets one be chosen, and sends the server a
 * CG_ChangeTitle request to wear it or to take off the worn one. Init shows the panel and selects
 * the worn title. UpdateList rebuilds every row from HonorData.TitleList and then calls
 * UpdateSelect, which sets the description and button states from m_SelectId. A row click changes
 * only m_SelectId and the row markers. The buttons only send the request and leave the redraw to
 * the registered events.
 */
using System.Collections.Generic;
using UnityEngine;
using Garrevex;

/// <summary>
/// The change-title sub panel (loaded by TitlePanel and PlayerAttrUILogic): the titles the player
/// owns (HonorData.TitleList), the worn one marked; the chosen one can be worn, or the worn title
/// taken off (title id 0). HonorData answers the change and fires the ware-title events, on which
/// the list is redrawn.
/// AttributeList: objects 0 grid, 1 item prefab ("Name", "Worn", "Select"); buttons 0 wear,
/// 1 take off, 2 close; label 0 the chosen title's description.
/// </summary>
public class TitleWarePanel : ComponentBase
{
    // The guild title, named after the player's guild and position.
    private const int GuildTitleId = 130000001;

    private UIGrid m_Grid;
    private GameObject m_ItemPrefab;
    private UIButton m_WareBtn;
    private UIButton m_TakeOffBtn;
    private UILabel m_DescLabel;
    private GameObject m_ItemRoot;
    private TitlePanel m_Parent;
    /// <summary>
    /// -1 means nothing is chosen; 0 is kept for the take-off request, so it is never a real
    /// choice.
    /// </summary>
    private int m_SelectId = -1;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemPrefab = attrList.m_lstGameObj[1];
        // The template is hidden so that it does not show as a row of its own.
        m_ItemPrefab.SetActive(false);
        m_WareBtn = attrList.m_lstUIButton[0];
        m_WareBtn.onClick.Add(new EventDelegate(OnWareBtnClick));
        m_TakeOffBtn = attrList.m_lstUIButton[1];
        m_TakeOffBtn.onClick.Add(new EventDelegate(OnTakeOffBtnClick));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnCloseBtnClick));
        m_DescLabel = attrList.m_lstLabel[0];
        // Empty node under the panel, passed with the grid to HideChildren and GetChild when the
        // rows are rebuilt.
        m_ItemRoot = UIManager.CreateEmptyNode(gameObject);
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateWareTitle_1, UpdateList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateWareTitle_2, UpdateList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateWareTitleByNewList_1, UpdateList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateWareTitleByNewList_2, UpdateList);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateWareTitle_1, UpdateList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateWareTitle_2, UpdateList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateWareTitleByNewList_1, UpdateList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateWareTitleByNewList_2, UpdateList);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>Opens on the worn title; parent is the title panel that loaded it, if any.</summary>
    public void Init(TitlePanel parent = null)
    {
        m_Parent = parent;
        // Must come before UpdateList, which returns early while the object is inactive.
        gameObject.SetActive(true);
        // With no title worn this is 0; no row has id 0, so UpdateList resets it to -1 and the
        // wear button stays disabled.
        m_SelectId = HonorData.CurrentTitleId;
        UpdateList();
    }

    private HonorData HonorData
    {
        get { return GameManager.gameManager.PlayerDataPool.HonorData; }
    }

    private void UpdateList()
    {
        if (!gameObject.activeSelf)
        {
            return;
        }
        // Hides all rows first, so titles the player no longer owns do not keep a visible row.
        NGUITools.HideChildren(m_Grid, m_ItemRoot, 0);
        List<WELTATROTitleUnitData> titles = HonorData.TitleList;
        bool bSelectOwned = false;
        for (int i = 0; titles != null && i < titles.Count; i++)
        {
            Tab_TitleBase titleBase = DataInstance<Tab_TitleBase>.Instance.GetDataById(titles[i].Id);
            if (titleBase == null)
            {
                continue;
            }
            GameObject item = NGUITools.GetChild(m_Grid, m_ItemRoot, m_ItemPrefab);
            if (item == null)
            {
                continue;
            }
            // OnItemClick reads the title id back from the row's name.
            item.name = titleBase.ID.ToString();
            SetLabel(item.transform, "Name", GetTitleName(titleBase));
            SetActive(item.transform, "Worn", titleBase.ID == HonorData.CurrentTitleId);
            SetActive(item.transform, "Select", titleBase.ID == m_SelectId);
            // Assigning rather than adding keeps a reused row from collecting one handler per
            // redraw.
            UIEventListener.Get(item).onClick = OnItemClick;
            bSelectOwned |= titleBase.ID == m_SelectId;
        }
        // If the chosen title has left the list, the choice is cleared. The description then
        // empties and wear is disabled.
        if (!bSelectOwned)
        {
            m_SelectId = -1;
        }
        m_Grid.Reposition();
        UpdateSelect();
    }

    private void UpdateSelect()
    {
        Tab_TitleBase titleBase = DataInstance<Tab_TitleBase>.Instance.GetDataById(m_SelectId);
        UIManager.SetLabel(m_DescLabel, titleBase != null ? StrDictionary.GetClientDictionaryString(titleBase.DescribeStrID) : "");
        // For example, with title 5 both chosen and worn, wear is disabled. Choosing title 7
        // enables it.
        m_WareBtn.isEnabled = titleBase != null && m_SelectId != HonorData.CurrentTitleId;
        m_TakeOffBtn.isEnabled = HonorData.CurrentTitleId != 0;
    }

    private string GetTitleName(Tab_TitleBase titleBase)
    {
        PlayerData data = GameManager.gameManager.PlayerDataPool;
        // Without a guild the guild title falls back to its table name.
        if (titleBase.ID == GuildTitleId && !string.IsNullOrEmpty(data.GuildName))
        {
            return HonorData.MakeGuildTitleName(data.GuildName, data.GuildPosition);
        }
        return titleBase.Name;
    }

    private void OnItemClick(GameObject go)
    {
        int nId;
        // A row whose name is not a number is ignored.
        if (!int.TryParse(go.name, out nId))
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        m_SelectId = nId;
        // Compares names across all children, hidden ones too, so only the clicked row shows its
        // marker.
        for (int i = 0; i < m_Grid.transform.childCount; i++)
        {
            Transform item = m_Grid.transform.GetChild(i);
            SetActive(item, "Select", item.name == go.name);
        }
        UpdateSelect();
    }

    private void OnWareBtnClick()
    {
        // Repeats the button state check: -1 (no choice), 0, and the worn title send nothing.
        if (m_SelectId <= 0 || m_SelectId == HonorData.CurrentTitleId)
        {
            return;
        }
        SendChangeTitle(m_SelectId);
    }

    private void OnTakeOffBtnClick()
    {
        if (HonorData.CurrentTitleId == 0)
        {
            return;
        }
        SendChangeTitle(0);
    }

    private static void SendChangeTitle(int nTitleId)
    {
        CG_ChangeTitle msg = new CG_ChangeTitle();
        msg.Id = nTitleId;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        gameObject.SetActive(false);
        if (m_Parent != null)
        {
            m_Parent.SetActivePanel(TitlePanel.ePanelType.TOTAL);
        }
    }

    /// <summary>
    /// A row without the named child is left unchanged instead of failing.
    /// </summary>
    private static void SetLabel(Transform parent, string strName, string strText)
    {
        Transform trans = parent.Find(strName);
        if (trans != null)
        {
            UIManager.SetLabel(trans.GetComponent<UILabel>(), strText);
        }
    }

    private static void SetActive(Transform parent, string strName, bool bActive)
    {
        Transform trans = parent.Find(strName);
        if (trans != null)
        {
            trans.gameObject.SetActive(bActive);
        }
    }
}
