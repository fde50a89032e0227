using System.Collections;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// Logic of the "FriendUI" window (friend list), opened by the main chat bar's friend button
/// (MainChatUILogic.OpenFriendUI, which asks the server for the list first and fires
/// Event_SyncRecnetList once the window is open): one row a friend (FriendManager.GetSortFriendList),
/// the row a FriendItem with the friend's data showing "Name" and "Level"; its "DelBtn" deletes the
/// friend (FriendManager.DelFriend). The list follows Event_UpdateFriend.
/// Its mail tab (tab 1, which the chat bar's mail button caches in its open callback, after Awake)
/// lists the mails of PlayerData.Mails, one row a mail showing "Title" and "Sender" (the mail's
/// Desc), its attachments as MailAttachmentMember cells in the row's "Attachments" grid; the list
/// follows the mailbox syncs (Event_RefreshChatMailPoint).
/// Its chat page (SendMessagePanelLogic) opens on a friend row's click, or on
/// Event_DoSendMessageTroubleOperation (FriendManager.SendMessage's guid, a recent contact or a friend),
/// showing the friend's name in its "Name"; the page gets the friend's row with
/// Event_SetBaseInfoToSendMessagePanel; a tab button hides it.
/// AttributeList: objects 0 grid, 1 row prefab, 2 friend page, 3 mail page, 4 mail grid, 5 mail row
/// prefab, 6 attachment cell prefab, 7 chat page; buttons 0 close, 1 friend tab, 2 mail tab.
/// </summary>
public class FriendPanel : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_ItemPrefab;
    private GameObject m_ItemRoot;

    private const int MailTab = 1;
    private GameObject m_FriendPage;
    private GameObject m_MailPage;
    private UIGrid m_MailGrid;
    private GameObject m_MailPrefab;
    private GameObject m_CellPrefab;
    private GameObject m_MailRoot;
    private GameObject m_CellRoot;
    private GameObject m_ChatPage;
    private SendMessagePanelLogic m_SendMessagePanel;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemPrefab = attrList.m_lstGameObj[1];
        m_ItemPrefab.SetActive(false);
        m_FriendPage = attrList.m_lstGameObj[2];
        m_MailPage = attrList.m_lstGameObj[3];
        m_MailGrid = attrList.m_lstGameObj[4].GetComponent<UIGrid>();
        m_MailPrefab = attrList.m_lstGameObj[5];
        m_MailPrefab.SetActive(false);
        m_CellPrefab = attrList.m_lstGameObj[6];
        m_CellPrefab.SetActive(false);
        m_ChatPage = attrList.m_lstGameObj[7];
        m_SendMessagePanel = CheckAndAddComp<SendMessagePanelLogic>(m_ChatPage);
        EventDelegate.Set(attrList.m_lstUIButton[0].onClick, OnCloseBtnClick);
        EventDelegate.Set(attrList.m_lstUIButton[1].onClick, () => ShowTab(0));
        EventDelegate.Set(attrList.m_lstUIButton[2].onClick, () => ShowTab(MailTab));
        m_ItemRoot = UIManager.CreateEmptyNode(gameObject);
        m_MailRoot = UIManager.CreateEmptyNode(gameObject);
        m_CellRoot = UIManager.CreateEmptyNode(gameObject);
        ShowTab(0);
        OnEnable();
        AddAndProcessCoroutine(ShowCachedTab());
    }

    public override void OnEnable()
    {
        UpdateList();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateFriend, UpdateList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SyncRecnetList, UpdateList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshChatMailPoint, UpdateMailList);
        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_DoSendMessageTroubleOperation, OnDoSendMessage);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateFriend, UpdateList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SyncRecnetList, UpdateList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshChatMailPoint, UpdateMailList);
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_DoSendMessageTroubleOperation, OnDoSendMessage);
    }

    /// <summary>The tab an opener caches in its open callback, which runs after Awake.</summary>
    private IEnumerator ShowCachedTab()
    {
        yield return null;
        if (UIManager.GetCacheUIInfo() == MailTab)
        {
            ShowTab(MailTab);
        }
    }

    private void ShowTab(int nTab)
    {
        m_FriendPage.SetActive(nTab != MailTab);
        m_MailPage.SetActive(nTab == MailTab);
        m_ChatPage.SetActive(false);
        if (nTab == MailTab)
        {
            UpdateMailList();
        }
    }

    private void UpdateMailList()
    {
        for (int i = 0; i < m_MailGrid.transform.childCount; i++)
        {
            NGUITools.HideChildren(m_MailGrid.transform.GetChild(i).Find("Attachments"), m_CellRoot, 0);
        }
        NGUITools.HideChildren(m_MailGrid, m_MailRoot, 0);
        List<WELTATROMailData> mails = GameManager.gameManager.PlayerDataPool.Mails;
        for (int i = 0; i < mails.Count; i++)
        {
            GameObject go = NGUITools.GetChild(m_MailGrid, m_MailRoot, m_MailPrefab);
            UIManager.SetLabel(go.transform.Find("Title").GetComponent<UILabel>(), mails[i].Title);
            UIManager.SetLabel(go.transform.Find("Sender").GetComponent<UILabel>(), mails[i].Desc);
            UIGrid cells = go.transform.Find("Attachments").GetComponent<UIGrid>();
            for (int j = 0; j < mails[i].Attachments.Count; j++)
            {
                GameObject cell = NGUITools.GetChild(cells, m_CellRoot, m_CellPrefab);
                MailAttachmentMember member = CheckAndAddComp<MailAttachmentMember>(cell);
                member.SetMailAttachment(mails[i].Attachments[j], i, j);
                member.SetYiLingQu(mails[i].Attachments[j].IsReceived);
            }
            cells.Reposition();
        }
        m_MailGrid.Reposition();
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void UpdateList()
    {
        NGUITools.HideChildren(m_Grid, m_ItemRoot, 0);
        List<FriendUnit> friends = GameManager.gameManager.FriendManager.GetSortFriendList(EFriendGroup.Friend_Group_FriendAll);
        for (int i = 0; i < friends.Count; i++)
        {
            AddItem(friends[i]);
        }
        m_Grid.Reposition();
    }

    private void AddItem(FriendUnit unit)
    {
        GameObject go = NGUITools.GetChild(m_Grid, m_ItemRoot, m_ItemPrefab);
        SetItem(CheckAndAddComp<FriendItem>(go), unit);
        UIManager.SetLabel(go.transform.Find("Name").GetComponent<UILabel>(), unit.Name);
        UIManager.SetLabel(go.transform.Find("Level").GetComponent<UILabel>(), Utils.GetLvlString(unit.Level));
        UIEventListener.Get(go.transform.Find("DelBtn").gameObject).onClick = OnDelBtnClick;
        UIEventListener.Get(go).onClick = OnItemClick;
    }

    private void SetItem(FriendItem item, FriendUnit unit)
    {
        item.Guid = unit.Guid;
        item.Name = unit.Name;
        item.MenPai = unit.Menpai;
        item.Level = unit.Level;
        item.Sex = unit.Sex;
        item.FriendType = GameManager.gameManager.FriendManager.IsFriend(unit.Guid) ? 2 : 0;
        item.FriendPoint = unit.FriendPoint;
    }

    private void OnItemClick(GameObject go)
    {
        ShowChat(ComponentFactory.Inst.GetComponent<FriendItem>(go));
    }

    /// <summary>FriendManager.SendMessage's chat target: its recent contact, else the friend.</summary>
    private void OnDoSendMessage(long lGuid)
    {
        FriendUnit unit = GameManager.gameManager.FriendManager.GetRecentFriendUnit(lGuid) ?? GameManager.gameManager.FriendManager.GetSortFriendList(EFriendGroup.Friend_Group_FriendAll).Find(u => u.Guid == lGuid);
        if (unit == null)
        {
            return;
        }
        FriendItem item = CheckAndAddComp<FriendItem>(m_ChatPage);
        SetItem(item, unit);
        ShowChat(item);
    }

    private void ShowChat(FriendItem item)
    {
        ShowTab(0);
        m_ChatPage.SetActive(true);
        UIManager.SetLabel(m_ChatPage.transform.Find("Name").GetComponent<UILabel>(), item.Name);
        CEventManager.Instance.FireEvent<FriendItem, string, string, string>(EEventType.Event_SetBaseInfoToSendMessagePanel, item, StrDictionary.GetClientDictionaryString(2709), StrDictionary.GetClientDictionaryString(2710), StrDictionary.GetClientDictionaryString(2711));
        m_SendMessagePanel.UpdateChatMessage();
    }

    private void OnDelBtnClick(GameObject go)
    {
        FriendItem item = ComponentFactory.Inst.GetComponent<FriendItem>(go.transform.parent.gameObject);
        GameManager.gameManager.FriendManager.DelFriend(item.FriendType, item.Guid);
    }

    private void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(UIInfo.FriendUI);
    }
}
