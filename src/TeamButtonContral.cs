using UnityEngine;
using Garrevex;
using Games.LogicObj;

/// <summary>
/// The member menu of the team panel (MyTeamUILogic): opened beside a teammate's slot, it offers
/// the leader to hand over the leadership, move or put out the member, and a member to ask for the
/// leadership; anyone can add the teammate as a friend. Buttons come from the AttributeList:
/// 0 appoint leader, 1 ask to become leader, 2 change position, 3 put out, 4 add friend.
/// </summary>
public class TeamButtonContral : ComponentBase
{
    private UIButton m_AppointLeaderBtn;
    private UIButton m_BecomeLeaderBtn;
    private UIButton m_ChangePosBtn;
    private UIButton m_KickBtn;
    private UIButton m_AddFriendBtn;
    private UITable m_BtnTable;

    private long m_PlayerGuid = -1L;

    // The teammate the menu was opened for; -1 while it is closed.
    public long PlayerGuid
    {
        get { return m_PlayerGuid; }
    }

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_AppointLeaderBtn = attrList.m_lstUIButton[0];
        m_AppointLeaderBtn.onClick.Add(new EventDelegate(OnAppointLeaderBtnClick));
        m_BecomeLeaderBtn = attrList.m_lstUIButton[1];
        m_BecomeLeaderBtn.onClick.Add(new EventDelegate(OnBecomeLeaderBtnClick));
        m_ChangePosBtn = attrList.m_lstUIButton[2];
        m_ChangePosBtn.onClick.Add(new EventDelegate(OnChangePosBtnClick));
        m_KickBtn = attrList.m_lstUIButton[3];
        m_KickBtn.onClick.Add(new EventDelegate(OnKickBtnClick));
        m_AddFriendBtn = attrList.m_lstUIButton[4];
        m_AddFriendBtn.onClick.Add(new EventDelegate(OnAddFriendBtnClick));
        m_BtnTable = gameObject.GetComponent<UITable>();
    }

    /// <summary>
    /// Opens the menu at the slot position (in the team panel's space) for the teammate; guid -1
    /// closes it.
    /// </summary>
    public void Show(Vector3 pos, long lGuid)
    {
        m_PlayerGuid = lGuid;
        Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
        if (lGuid == -1 || player == null)
        {
            m_PlayerGuid = -1L;
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        transform.localPosition = pos;

        bool bLeader = player.IsTeamLeader();
        m_AppointLeaderBtn.gameObject.SetActive(bLeader);
        m_ChangePosBtn.gameObject.SetActive(bLeader);
        m_KickBtn.gameObject.SetActive(bLeader);
        // Only a member asks for the leadership, and only from the one who holds it.
        m_BecomeLeaderBtn.gameObject.SetActive(!bLeader && lGuid == GameManager.gameManager.TeamManager.GuidTeamLeader);
        m_AddFriendBtn.gameObject.SetActive(!GameManager.gameManager.FriendManager.IsFriend(lGuid));
        if (m_BtnTable != null)
        {
            m_BtnTable.Reposition();
        }
    }

    private TeamMemberUnit CurMember()
    {
        return GameManager.gameManager.TeamManager.GetMemberByGuid(m_PlayerGuid);
    }

    private void Close()
    {
        m_PlayerGuid = -1L;
        gameObject.SetActive(false);
    }

    private void OnAppointLeaderBtnClick()
    {
        TeamMemberUnit member = CurMember();
        if (member != null)
        {
            CG_AppointLeader_Ask msg = new CG_AppointLeader_Ask();
            msg.NewLeaderGuid = member.CharGuid;
            NetworkSystem.Instance.SendMessage(msg);
        }
        Close();
    }

    private void OnBecomeLeaderBtnClick()
    {
        if (CurMember() != null)
        {
            NetworkSystem.Instance.SendMessage(new CG_RequestBecomeLeader_Ask());
        }
        Close();
    }

    // The team panel this menu belongs to marks the slots the member can move to.
    private void OnChangePosBtnClick()
    {
        Transform parent = transform.parent;
        while (parent != null)
        {
            MyTeamUILogic teamUI = ComponentFactory.Inst.GetComponent<MyTeamUILogic>(parent.gameObject);
            if (teamUI != null)
            {
                teamUI.OnChangePosBtnClick();
                return;
            }
            parent = parent.parent;
        }
        Close();
    }

    private void OnKickBtnClick()
    {
        TeamMemberUnit member = CurMember();
        if (member != null)
        {
            GameManager.gameManager.TeamManager.RequestQuitTeam(member.CharGuid);
        }
        Close();
    }

    private void OnAddFriendBtnClick()
    {
        TeamMemberUnit member = CurMember();
        if (member != null && !member.IsRobot)
        {
            GameManager.gameManager.FriendManager.AddFriend(member.CharGuid);
        }
        Close();
    }
}
