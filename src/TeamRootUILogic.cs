using System.Collections.Generic;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

/// <summary>
/// Root of the team window ("Team", UIInfo.TeamRootUI): the player's own team page ("MyTeam", run
/// by MyTeamUILogic) and the team platform page ("TeamPlatform"), which lists the open teams of
/// one target (Tab_TeamPlatform) for joining. The static open callbacks choose the page:
/// ShowPlatformUI shows the platform, SetTargetId shows it for a target, AutoMatch starts matching
/// for a target. Platform widgets: "TeamList" (UIGrid, first child is the row template with
/// "LeaderName", "Level", "JoinBtn"), "TargetName", "RefreshBtn", "AutoMatchBtn"; the root has "CloseBtn".
/// </summary>
public class TeamRootUILogic : ComponentBase
{
    private static TeamRootUILogic s_Instance;

    private GameObject m_MyTeamPage;
    private GameObject m_PlatformPage;
    private UIGrid m_TeamGrid;
    private GameObject m_TeamTemplate;
    private UILabel m_TargetName;
    private readonly List<GameObject> m_TeamRows = new List<GameObject>();
    private int m_TargetId = -1;

    /// <summary>Open callback: shows the platform page for the current team target.</summary>
    public static void ShowPlatformUI(bool bSuccess, params object[] param)
    {
        if (!bSuccess || s_Instance == null)
        {
            return;
        }
        s_Instance.ShowPlatform(GameManager.gameManager.TeamManager.AutoMatchTargetId);
    }

    /// <summary>Open callback: shows the platform page for the target given as param[0].</summary>
    public static void SetTargetId(bool bSuccess, params object[] param)
    {
        if (!bSuccess || s_Instance == null)
        {
            return;
        }
        s_Instance.ShowPlatform(GetTargetParam(param));
    }

    /// <summary>
    /// Open callback: matching for the target given as param[0]. A player without a team asks the
    /// server to match him into one and sees the platform for that target; a team leader gets
    /// the target panel of his team page.
    /// </summary>
    public static void AutoMatch(bool bSuccess, params object[] param)
    {
        if (!bSuccess || s_Instance == null)
        {
            return;
        }
        int nTargetId = GetTargetParam(param);
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer != null && mainPlayer.IsInTeam())
        {
            s_Instance.ShowMyTeam();
            CEventManager.Instance.FireEvent(EEventType.Event_AutoGotoTarget, nTargetId);
            return;
        }
        GameManager.gameManager.TeamManager.RequestUserAutoMatch(nTargetId);
        s_Instance.ShowPlatform(nTargetId);
    }

    private static int GetTargetParam(object[] param)
    {
        if (param != null && param.Length > 0 && param[0] is int)
        {
            return (int)param[0];
        }
        return -1;
    }

    public override void Awake()
    {
        s_Instance = this;
        Transform trans = transform.Find("MyTeam");
        m_MyTeamPage = trans != null ? trans.gameObject : null;
        CheckAndAddComp<MyTeamUILogic>(m_MyTeamPage);
        trans = transform.Find("TeamPlatform");
        m_PlatformPage = trans != null ? trans.gameObject : null;
        if (m_PlatformPage != null)
        {
            Transform list = m_PlatformPage.transform.Find("TeamList");
            if (list != null)
            {
                m_TeamGrid = list.GetComponent<UIGrid>();
                m_TeamTemplate = list.GetChild(0).gameObject;
                m_TeamTemplate.SetActive(false);
            }
            trans = m_PlatformPage.transform.Find("TargetName");
            m_TargetName = trans != null ? trans.GetComponent<UILabel>() : null;
            SetClick(m_PlatformPage.transform, "RefreshBtn", OnRefreshClick);
            SetClick(m_PlatformPage.transform, "AutoMatchBtn", OnAutoMatchClick);
        }
        SetClick(transform, "CloseBtn", OnCloseClick);
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, List<TeamInfo>>(EEventType.Event_GetTeamInfoList, OnGetTeamInfoList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowTeamPlayformUI, OnShowPlatform);
        CEventManager.Instance.RegisterEvent(EEventType.Event_JointTeam, ShowMyTeam);
        ShowMyTeam();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, List<TeamInfo>>(EEventType.Event_GetTeamInfoList, OnGetTeamInfoList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowTeamPlayformUI, OnShowPlatform);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JointTeam, ShowMyTeam);
    }

    public override void OnDestroy()
    {
        if (s_Instance == this)
        {
            s_Instance = null;
        }
    }

    private static void SetClick(Transform parent, string strName, UIEventListener.VoidDelegate onClick)
    {
        Transform trans = parent.Find(strName);
        if (trans != null)
        {
            UIEventListener.Get(trans.gameObject).onClick = onClick;
        }
    }

    private void ShowMyTeam()
    {
        UIChecker.SetActive(m_MyTeamPage, true);
        UIChecker.SetActive(m_PlatformPage, false);
    }

    private void OnShowPlatform()
    {
        ShowPlatform(m_TargetId != -1 ? m_TargetId : GameManager.gameManager.TeamManager.AutoMatchTargetId);
    }

    /// <summary>Shows the platform page for the target and asks the server for its teams.</summary>
    private void ShowPlatform(int nTargetId)
    {
        m_TargetId = nTargetId;
        UIChecker.SetActive(m_MyTeamPage, false);
        UIChecker.SetActive(m_PlatformPage, true);
        if (m_TargetName != null)
        {
            Tab_TeamPlatform target = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(nTargetId);
            m_TargetName.text = target != null ? target.Name : "";
        }
        FillTeams(new List<TeamInfo>());
        RequestTeams();
    }

    private void RequestTeams()
    {
        CG_RequestTeamPlatformData_Ask msg = new CG_RequestTeamPlatformData_Ask();
        msg.TargetId = m_TargetId;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void OnGetTeamInfoList(int nTargetId, List<TeamInfo> teams)
    {
        if (nTargetId != m_TargetId)
        {
            return;
        }
        FillTeams(teams);
    }

    private void FillTeams(List<TeamInfo> teams)
    {
        if (m_TeamTemplate == null)
        {
            return;
        }
        Transform parent = m_TeamTemplate.transform.parent;
        int nCount = teams != null ? teams.Count : 0;
        for (int i = 0; i < nCount; i++)
        {
            if (i >= m_TeamRows.Count)
            {
                m_TeamRows.Add(NGUITools.AddChild(parent.gameObject, m_TeamTemplate));
            }
            GameObject row = m_TeamRows[i];
            TeamInfo team = teams[i];
            row.SetActive(true);
            row.name = team.TeamId.ToString();
            SetRowLabel(row.transform, "LeaderName", team.LeaderName);
            SetRowLabel(row.transform, "Level", Utils.GetLvlString(team.MinLimit) + "-" + Utils.GetLvlString(team.MaxLimit));
            SetClick(row.transform, "JoinBtn", OnJoinClick);
        }
        for (int i = nCount; i < m_TeamRows.Count; i++)
        {
            m_TeamRows[i].SetActive(false);
        }
        if (m_TeamGrid != null)
        {
            m_TeamGrid.Reposition();
        }
    }

    private static void SetRowLabel(Transform row, string strName, string strText)
    {
        Transform trans = row.Find(strName);
        UILabel label = trans != null ? trans.GetComponent<UILabel>() : null;
        if (label != null)
        {
            label.text = strText;
        }
    }

    /// <summary>The join button's row is named after the team id.</summary>
    private void OnJoinClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        int nTeamId;
        if (go != null && go.transform.parent != null && int.TryParse(go.transform.parent.name, out nTeamId))
        {
            GameManager.gameManager.TeamManager.RequestJoinTeam(nTeamId);
        }
    }

    private void OnRefreshClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        RequestTeams();
    }

    private void OnAutoMatchClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        GameManager.gameManager.TeamManager.RequestUserAutoMatch(m_TargetId);
    }

    private void OnCloseClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(UIInfo.TeamRootUI);
    }
}
