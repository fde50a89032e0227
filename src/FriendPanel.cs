using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// Logic of the "FriendUI" window (friend list), opened by the main chat bar's friend button
/// (MainChatUILogic.OpenFriendUI, which asks the server for the list first and fires
/// Event_SyncRecnetList once the window is open): one row a friend (FriendManager.GetSortFriendList),
/// the row a FriendItem with the friend's data showing "Name" and "Level"; its "DelBtn" deletes the
/// friend (FriendManager.DelFriend). The list follows Event_UpdateFriend.
/// AttributeList: objects 0 grid, 1 row prefab; button 0 close.
/// </summary>
public class FriendPanel : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_ItemPrefab;
    private GameObject m_ItemRoot;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemPrefab = attrList.m_lstGameObj[1];
        m_ItemPrefab.SetActive(false);
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        m_ItemRoot = UIManager.CreateEmptyNode(gameObject);
        OnEnable();
    }

    public override void OnEnable()
    {
        UpdateList();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateFriend, UpdateList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SyncRecnetList, UpdateList);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateFriend, UpdateList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SyncRecnetList, UpdateList);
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
        FriendItem item = CheckAndAddComp<FriendItem>(go);
        item.Guid = unit.Guid;
        item.Name = unit.Name;
        item.MenPai = unit.Menpai;
        item.Level = unit.Level;
        item.Sex = unit.Sex;
        item.FriendType = 2;
        item.FriendPoint = unit.FriendPoint;
        UIManager.SetLabel(go.transform.Find("Name").GetComponent<UILabel>(), unit.Name);
        UIManager.SetLabel(go.transform.Find("Level").GetComponent<UILabel>(), Utils.GetLvlString(unit.Level));
        UIEventListener.Get(go.transform.Find("DelBtn").gameObject).onClick = OnDelBtnClick;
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
