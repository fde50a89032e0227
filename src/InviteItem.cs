using Garrevex;
using Games.GlobeDefine;
using UnityEngine;

/// <summary>
/// One row of the invite tip: a team invite (who invites) or a guild invite (guild name and
/// level), with accept and refuse buttons; an answer goes to the server, leaves the event's list
/// and hides the row.
/// </summary>
public class InviteItem : ComponentBase
{
    private UILabel m_NameLabel;
    private UILabel m_DescLabel;

    private int m_EventType;
    private GC_TeamInvite m_TeamInvite;
    private GC_InviteGuildToPlayer_Ret m_GuildInvite;

    public override void Awake()
    {
        m_NameLabel = transform.Find("Name").GetComponent<UILabel>();
        m_DescLabel = transform.Find("Desc").GetComponent<UILabel>();
        UIEventListener.Get(transform.Find("AcceptBtn").gameObject).onClick = OnAcceptBtnClick;
        UIEventListener.Get(transform.Find("RefuseBtn").gameObject).onClick = OnRefuseBtnClick;
    }

    public void InitItem_Team(int nEventType, GC_TeamInvite invite)
    {
        m_EventType = nEventType;
        m_TeamInvite = invite;
        m_GuildInvite = null;
        m_NameLabel.text = invite.UserName;
        m_DescLabel.text = string.Empty;
    }

    public void InitItem_Guild(int nEventType, GC_InviteGuildToPlayer_Ret invite)
    {
        m_EventType = nEventType;
        m_GuildInvite = invite;
        m_TeamInvite = null;
        m_NameLabel.text = invite.GuildName;
        m_DescLabel.text = invite.GuildLevel.ToString();
    }

    /// <summary>Sends the refusal of this row's invite, which leaves the event's list (also for the tip's refuse-all).</summary>
    public void RefuseInvite()
    {
        if (m_EventType == FuncEventType.Team && m_TeamInvite != null)
        {
            GameManager.gameManager.TeamManager.ReturnRefuseInvite(m_TeamInvite);
        }
        else if (m_EventType == FuncEventType.Guild && m_GuildInvite != null)
        {
            GameManager.gameManager.TeamManager.ReturnRefuseInvite(m_GuildInvite);
        }
        LeaveEvent();
    }

    private void OnAcceptBtnClick(GameObject go)
    {
        if (m_EventType == FuncEventType.Team && m_TeamInvite != null)
        {
            GameManager.gameManager.TeamManager.ReturnAcceptInvite(m_TeamInvite);
        }
        else if (m_EventType == FuncEventType.Guild && m_GuildInvite != null)
        {
            GameManager.gameManager.GuildManager.SendAgreeJoinGuildMsg(m_GuildInvite.GuildId, m_GuildInvite.PlayerId, true);
        }
        LeaveEvent();
        Answered();
    }

    private void OnRefuseBtnClick(GameObject go)
    {
        RefuseInvite();
        Answered();
    }

    /// <summary>
    /// The answered invite leaves its event (FuncEventManager.UpdateCurList_*, which removes the
    /// icon with the last invite).
    /// </summary>
    private void LeaveEvent()
    {
        if (m_EventType == FuncEventType.Team && m_TeamInvite != null)
        {
            GameManager.gameManager.FuncEventManager.UpdateCurList_Team(m_TeamInvite);
        }
        else if (m_EventType == FuncEventType.Guild && m_GuildInvite != null)
        {
            GameManager.gameManager.FuncEventManager.UpdateCurList_Guild(m_GuildInvite);
        }
    }

    /// <summary>The answered row hides, and the tip closes once no row shows.</summary>
    private void Answered()
    {
        gameObject.SetActive(false);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckTipInvite);
    }
}
