/*
 * Switches the side tab between the no-team and team roots, depending on whether
 * TeamManager.TeamId is non-negative. When the player has a team, it fills one member slot per
 * team position from TeamManager.GetMemberByIndex. Widgets are looked up once in Awake, and any
 * that are missing stay null and are skipped later. Team-wide events redraw every slot, while a
 * single-member event redraws only that member's slot. The view is also redrawn each time the tab
 * is enabled.
 */
using UnityEngine;
using Garrevex;
using Games.LogicObj;

/// <summary>
/// The team tab of the mission/team side bar (SwitchMissionTeamUILogic): without a team it offers
/// to create one or to find one; with a team it lists the members (name, level, HP, leader mark,
/// offline mark) and whether the team is matching. It follows the team handlers' events.
/// Widgets: "NoTeam" with "CreateBtn" and "JoinBtn"; "HaveTeam" with "Member0".."Member2" (each
/// "Name", "Level", "HP" slider, "Leader", "OutLine"; clicking one opens the team panel) and
/// "Matching".
/// </summary>
public class TeamShortCut : ComponentBase
{
    private GameObject m_NoTeamRoot;
    private GameObject m_HaveTeamRoot;
    private GameObject m_Matching;
    /// <summary>
    /// Sized by TeamManager.MaxMemberCount, and slot i is looked up as "Member" + i, so a slot the
    /// prefab lacks stays null and SetMember ignores it.
    /// </summary>
    private Transform[] m_Members = new Transform[TeamManager.MaxMemberCount];

    /// <summary>
    /// Every member slot gets the same click handler, so the handler cannot tell which member was
    /// clicked.
    /// </summary>
    public override void Awake()
    {
        m_NoTeamRoot = FindObj(transform, "NoTeam");
        m_HaveTeamRoot = FindObj(transform, "HaveTeam");
        if (m_NoTeamRoot != null)
        {
            SetClick(m_NoTeamRoot.transform, "CreateBtn", OnCreateBtnClick);
            SetClick(m_NoTeamRoot.transform, "JoinBtn", OnJoinBtnClick);
        }
        if (m_HaveTeamRoot != null)
        {
            m_Matching = FindObj(m_HaveTeamRoot.transform, "Matching");
            for (int i = 0; i < m_Members.Length; i++)
            {
                m_Members[i] = m_HaveTeamRoot.transform.Find("Member" + i);
                if (m_Members[i] != null)
                {
                    UIEventListener.Get(m_Members[i].gameObject).onClick = OnMemberClick;
                }
            }
        }
    }

    /// <summary>
    /// Registering before the UpdateTeam call means the tab shows the current team at once and then
    /// follows later changes.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTeamShortCut, UpdateTeam);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTeamAllMembersInfo, UpdateTeam);
        CEventManager.Instance.RegisterEvent<long, bool>(EEventType.Event_UpdateTeamMemberInfo, OnMemberInfoUpdate);
        UpdateTeam();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTeamShortCut, UpdateTeam);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTeamAllMembersInfo, UpdateTeam);
        CEventManager.Instance.UnRegisterEvent<long, bool>(EEventType.Event_UpdateTeamMemberInfo, OnMemberInfoUpdate);
    }

    /// <summary>
    /// Unregisters the handlers through OnDisable, so the destroyed component is not called by
    /// later team events.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// The guid is mapped to a team position, and a guid not found in the team gives a negative
    /// position and is ignored.
    /// </summary>
    private void OnMemberInfoUpdate(long lGuid, bool bReload)
    {
        TeamManager teamManager = GameManager.gameManager.TeamManager;
        int nPos = teamManager.GetMemberPosition(lGuid);
        if (nPos >= 0)
        {
            SetMember(nPos, teamManager.GetMemberByIndex(nPos));
        }
    }

    private void UpdateTeam()
    {
        TeamManager teamManager = GameManager.gameManager.TeamManager;
        // Team membership here is judged by TeamId >= 0, while the create button checks the main
        // player's IsInTeam instead.
        bool bInTeam = teamManager.TeamId >= 0;
        if (m_NoTeamRoot != null)
        {
            m_NoTeamRoot.SetActive(!bInTeam);
        }
        if (m_HaveTeamRoot != null)
        {
            m_HaveTeamRoot.SetActive(bInTeam);
        }
        // Slot contents are left as last set because the whole team root is already hidden.
        if (!bInTeam)
        {
            return;
        }
        for (int i = 0; i < m_Members.Length; i++)
        {
            SetMember(i, teamManager.GetMemberByIndex(i));
        }
        if (m_Matching != null)
        {
            // The matching mark shows only while auto matching is on and the team still has a free
            // place.
            m_Matching.SetActive(teamManager.AutoMatch && !teamManager.IsTeamFull());
        }
    }

    private void SetMember(int nPos, TeamMemberUnit vUnit)
    {
        Transform trans = m_Members[nPos];
        if (trans == null)
        {
            return;
        }
        // A slot counts as empty when its unit is null or its CharGuid is -1, and then the whole
        // slot is hidden.
        bool bHave = vUnit != null && vUnit.CharGuid != -1;
        trans.gameObject.SetActive(bHave);
        if (!bHave)
        {
            return;
        }
        Transform child = trans.Find("Name");
        if (child != null)
        {
            UIManager.SetLabel(child.GetComponent<UILabel>(), vUnit.Name);
        }
        child = trans.Find("Level");
        if (child != null)
        {
            UIManager.SetLabel(child.GetComponent<UILabel>(), Utils.GetLvlString(vUnit.Level));
        }
        // The bar is CurHp / MaxHp clamped to 0..1, so 300 of 1200 gives 0.25, and with no
        // positive MaxHp it shows full.
        child = trans.Find("HP");
        if (child != null)
        {
            // MaxHp stays -1 until the server has sent it.
            child.GetComponent<UISlider>().value = vUnit.MaxHp > 0 ? Mathf.Clamp01((float)vUnit.CurHp / vUnit.MaxHp) : 1f;
        }
        child = trans.Find("Leader");
        if (child != null)
        {
            // The leader mark is chosen by comparing the member's guid with
            // TeamManager.GuidTeamLeader.
            child.gameObject.SetActive(vUnit.CharGuid == GameManager.gameManager.TeamManager.GuidTeamLeader);
        }
        child = trans.Find("OutLine");
        if (child != null)
        {
            // The offline mark shows when the member's Online flag is false.
            child.gameObject.SetActive(!vUnit.Online);
        }
    }

    private void OnCreateBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22001);
        Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
        // The create request is sent only when the main player exists and is not already in a
        // team.
        if (player != null && !player.IsInTeam())
        {
            GameManager.gameManager.TeamManager.RequestBuildTeam(-1);
        }
    }

    // Finding a team happens on the team platform of the team window.
    private void OnJoinBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(UIInfo.TeamPanel);
    }

    /// <summary>
    /// Every member slot opens the same team info window.
    /// </summary>
    private void OnMemberClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(UIInfo.TeamInfoUI);
    }

    private static GameObject FindObj(Transform parent, string strName)
    {
        Transform trans = parent.Find(strName);
        return trans != null ? trans.gameObject : null;
    }

    private static void SetClick(Transform parent, string strName, UIEventListener.VoidDelegate del)
    {
        Transform trans = parent.Find(strName);
        if (trans != null)
        {
            UIEventListener.Get(trans.gameObject).onClick = del;
        }
    }
}
