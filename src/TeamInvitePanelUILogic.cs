using System.Collections.Generic;
using UnityEngine;
using Garrevex;
using Games.LogicObj;

/// <summary>
/// The invite list of the team panel (MyTeamUILogic): the online friends or guild members who are
/// not in the team, each with an invite button that asks them into the team for its current
/// target. MyTeamUILogic asks the server for both lists when it opens.
/// AttributeList: buttons 0 close, 1 friends tab, 2 guild tab; objects 0 grid, 1 item prefab;
/// label 0 the "nobody to invite" hint. An item shows "Name" and "Level" and has "InviteBtn".
/// </summary>
public class TeamInvitePanelUILogic : ComponentBase
{
    private enum InviteTab
    {
        Friend,
        Guild,
    }

    private UIGrid m_Grid;
    private GameObject m_ItemPrefab;
    private UILabel m_EmptyLabel;
    private GameObject m_ItemRoot;
    private InviteTab m_CurTab = InviteTab.Friend;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnFriendTabClick));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnGuildTabClick));
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemPrefab = attrList.m_lstGameObj[1];
        m_ItemPrefab.SetActive(false);
        m_EmptyLabel = attrList.m_lstLabel[0];
        m_ItemRoot = UIManager.CreateEmptyNode(gameObject);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateFriend, UpdateList);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateFriend, UpdateList);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    // Opens the panel on the friends list.
    public void Init()
    {
        gameObject.SetActive(true);
        m_CurTab = InviteTab.Friend;
        UpdateList();
    }

    public void OnCloseBtnClick()
    {
        gameObject.SetActive(false);
    }

    private void OnFriendTabClick()
    {
        m_CurTab = InviteTab.Friend;
        UpdateList();
    }

    private void OnGuildTabClick()
    {
        m_CurTab = InviteTab.Guild;
        UpdateList();
    }

    private void UpdateList()
    {
        if (!gameObject.activeSelf)
        {
            return;
        }
        NGUITools.HideChildren(m_Grid, m_ItemRoot, 0);
        int nCount = 0;
        if (m_CurTab == InviteTab.Friend)
        {
            List<FriendUnit> friends = GameManager.gameManager.FriendManager.GetSortFriendList(EFriendGroup.Friend_Group_FriendAll);
            for (int i = 0; friends != null && i < friends.Count; i++)
            {
                FriendUnit unit = friends[i];
                if (unit.IsOnline && CanInvite(unit.Guid))
                {
                    AddItem(unit.Guid, unit.Name, unit.Level);
                    nCount++;
                }
            }
        }
        else
        {
            GuildMemberUnit guild = GameManager.gameManager.GuildManager.CurGuild;
            List<WELTATROGuildMember> members = guild != null ? guild.GuildMemberDataList : null;
            for (int i = 0; members != null && i < members.Count; i++)
            {
                WELTATROGuildMember member = members[i];
                if (member.IsOnline && CanInvite(member.CharGuid))
                {
                    AddItem(member.CharGuid, member.CharName, member.CharLevel);
                    nCount++;
                }
            }
        }
        m_EmptyLabel.gameObject.SetActive(nCount == 0);
        m_Grid.Reposition();
    }

    // Not the player and not already a teammate.
    private bool CanInvite(long lGuid)
    {
        Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
        if (player != null && player.GUID == lGuid)
        {
            return false;
        }
        return GameManager.gameManager.TeamManager.GetMemberByGuid(lGuid) == null;
    }

    // The item is named after the guid, which the invite button reads back.
    private void AddItem(long lGuid, string strName, int nLevel)
    {
        GameObject item = NGUITools.GetChild(m_Grid, m_ItemRoot, m_ItemPrefab);
        if (item == null)
        {
            return;
        }
        item.name = lGuid.ToString();
        Transform trans = item.transform.Find("Name");
        if (trans != null)
        {
            UIManager.SetLabel(trans.GetComponent<UILabel>(), strName);
        }
        trans = item.transform.Find("Level");
        if (trans != null)
        {
            UIManager.SetLabel(trans.GetComponent<UILabel>(), Utils.GetLvlString(nLevel));
        }
        trans = item.transform.Find("InviteBtn");
        if (trans != null)
        {
            UIEventListener.Get(trans.gameObject).onClick = OnInviteBtnClick;
        }
    }

    private void OnInviteBtnClick(GameObject go)
    {
        long lGuid = -1L;
        if (!long.TryParse(go.transform.parent.name, out lGuid))
        {
            return;
        }
        Transform nameTrans = go.transform.parent.Find("Name");
        string strName = nameTrans != null ? nameTrans.GetComponent<UILabel>().text : "";
        TeamManager teamManager = GameManager.gameManager.TeamManager;
        teamManager.RequestInvitePlayer(lGuid, strName, teamManager.AutoMatchTargetId);
        // An invited player leaves the list; the answer comes back as a team result.
        go.transform.parent.gameObject.SetActive(false);
        m_Grid.Reposition();
    }
}
