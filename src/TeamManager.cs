using System;
using System.Collections.Generic;
using Garrevex;
using Games.LogicObj;

/// <summary>
/// The main player's team as the team handlers report it: three fixed member slots (an empty slot
/// holds a unit with CharGuid -1), the leader, the auto-match target and level range, the team
/// ship, the applicants waiting for the leader, and the requests the team panels send.
/// TeamId is -1 while the player has no team.
/// </summary>
public class TeamManager
{
    /// <summary>Team prompts that stay open until the team changes under them.</summary>
    public enum TeamMessageType
    {
        BecomeLeader,   // a member asked the leader to hand over the leadership
    }

    public const int MaxMemberCount = 3;

    private int m_nTeamId = -1;
    private long m_lGuidTeamLeader = -1L;
    private TeamMemberUnit[] m_Members = new TeamMemberUnit[MaxMemberCount];
    private List<TeamMemberUnit> m_LstNewApplicant = new List<TeamMemberUnit>();

    // Ship id of the team's travel ship; -1 is none. Obj_MainPlayer.TeamShipId reads and writes it.
    public int m_nTeamShipId = -1;

    // Platform whose auto-match panel opens once the player has left the team (SetTeamPlatformId).
    private int m_nTeamPlatformId = -1;

    // Personal boss the player sets off to once the player has left the team (RequestQuitTeamGoToPersonBoss).
    private int m_nPersonBossId = -1;

    // Requesters of the become-leader prompt still open on the leader's screen.
    private List<long> m_BecomeLeaderRequests = new List<long>();

    // Timer that adds robot members after the platform's waiting time; -1 while none runs.
    private int m_nRobotTimerId = -1;
    private int m_nRobotTargetId = -1;

    public TeamManager()
    {
        for (int i = 0; i < MaxMemberCount; i++)
        {
            m_Members[i] = new TeamMemberUnit();
        }
        AutoMatchTargetId = -1;
        UserAutoMatchTargetId = -1;
        IsNeedRobotTeamMember = PlayerPreferenceData.IsNeedRobotTeamember;
    }

    public int TeamId
    {
        get { return m_nTeamId; }
    }

    public long GuidTeamLeader
    {
        get { return m_lGuidTeamLeader; }
    }

    // Team target (a Tab_TeamPlatform id, -1 for none) and its level range.
    public int AutoMatchTargetId { get; set; }
    public int MinLimit { get; set; }
    public int MaxLimit { get; set; }
    public bool AutoMatch { get; set; }

    // Target of the player's own one-click match while not in a team; -1 when not matching.
    public int UserAutoMatchTargetId { get; set; }

    public int TeamShipId
    {
        get { return m_nTeamShipId; }
        set { m_nTeamShipId = value; }
    }

    public bool InTeamShip { get; set; }

    // Set while the go-to-copy-scene prompt waits for an answer: closing it then refuses.
    public bool AutoRefuseGotoCopyScene { get; set; }

    public bool IsNeedRobotTeamMember { get; set; }

    // The member who last urged the leader to start (for the leader's team panel).
    public long UrgeMemberGuid { get; set; }

    public List<TeamMemberUnit> LstNewApplicant
    {
        get { return m_LstNewApplicant; }
    }

    public int MemberCount
    {
        get
        {
            int nCount = 0;
            for (int i = 0; i < MaxMemberCount; i++)
            {
                if (m_Members[i].CharGuid != -1)
                {
                    nCount++;
                }
            }
            return nCount;
        }
    }

    private Obj_MainPlayer MainPlayer
    {
        get { return Singleton<ObjManager>.Instance.MainPlayer; }
    }

    #region Team state

    /// <summary>Forgets the whole team: members, leader, target, ship and applicants.</summary>
    public void CleanUp()
    {
        m_nTeamId = -1;
        m_lGuidTeamLeader = -1L;
        for (int i = 0; i < MaxMemberCount; i++)
        {
            m_Members[i].CleanUp();
        }
        m_LstNewApplicant.Clear();
        m_BecomeLeaderRequests.Clear();
        AutoMatchTargetId = -1;
        MinLimit = 0;
        MaxLimit = 0;
        AutoMatch = false;
        m_nTeamShipId = -1;
        InTeamShip = false;
        AutoRefuseGotoCopyScene = false;
        StopRobotTimer();
    }

    /// <summary>Fills the slots in the order the server lists the members.</summary>
    public void OnJoinTeam(int nTeamId, long lLeaderGuid, List<TeamMemberInfo> memberList)
    {
        m_nTeamId = nTeamId;
        m_lGuidTeamLeader = lLeaderGuid;
        for (int i = 0; i < MaxMemberCount; i++)
        {
            m_Members[i].CleanUp();
            if (memberList != null && i < memberList.Count)
            {
                m_Members[i].InitInfo(memberList[i]);
            }
        }
        if (MainPlayer != null)
        {
            MainPlayer.OnJoinOrQuitTeam();
        }
    }

    /// <summary>
    /// Puts the new member in its slot (the slot it already has, else the first empty one) and
    /// returns that slot, or -1 when the team is full.
    /// </summary>
    public int OnNewMemberAdd(TeamMemberInfo vInfo)
    {
        if (vInfo == null)
        {
            return -1;
        }
        int nPos = GetMemberPosition(vInfo.UserGuid);
        if (nPos < 0)
        {
            for (int i = 0; i < MaxMemberCount; i++)
            {
                if (m_Members[i].CharGuid == -1)
                {
                    nPos = i;
                    break;
                }
            }
        }
        if (nPos < 0)
        {
            return -1;
        }
        m_Members[nPos].CleanUp();
        m_Members[nPos].InitInfo(vInfo);
        RemoveApplicant(vInfo.UserGuid);
        return nPos;
    }

    /// <summary>
    /// A member left. When it is the main player the team is gone; otherwise the remaining members
    /// take the order the server sends.
    /// </summary>
    public void OnUserLeaveTeam(long lGuid, List<long> memberList)
    {
        Obj_MainPlayer player = MainPlayer;
        if (player != null && player.GUID == lGuid)
        {
            LeaveTeam();
            return;
        }
        int nPos = GetMemberPosition(lGuid);
        if (nPos >= 0)
        {
            m_Members[nPos].CleanUp();
        }
        SortMembers(memberList);
    }

    public void OnTeamDismiss()
    {
        LeaveTeam();
    }

    /// <summary>The new leader and the member order that comes with it.</summary>
    public void ChangeLeader(long lLeaderGuid, List<long> memberList)
    {
        m_lGuidTeamLeader = lLeaderGuid;
        SortMembers(memberList);
    }

    /// <summary>Moves the member to the slot; whoever held that slot takes the member's old one.</summary>
    public void MemberPosChange(long lGuid, int nPos)
    {
        if (nPos < 0 || nPos >= MaxMemberCount)
        {
            return;
        }
        int nOldPos = GetMemberPosition(lGuid);
        if (nOldPos < 0 || nOldPos == nPos)
        {
            return;
        }
        TeamMemberUnit temp = m_Members[nPos];
        m_Members[nPos] = m_Members[nOldPos];
        m_Members[nOldPos] = temp;
    }

    public bool IsTeamFull()
    {
        return MemberCount >= MaxMemberCount;
    }

    // The unit of the slot (never null for 0..2; an empty slot has CharGuid -1), null outside.
    public TeamMemberUnit GetMemberByIndex(int nIndex)
    {
        if (nIndex < 0 || nIndex >= MaxMemberCount)
        {
            return null;
        }
        return m_Members[nIndex];
    }

    public TeamMemberUnit GetMemberByGuid(long lGuid)
    {
        int nPos = GetMemberPosition(lGuid);
        return nPos >= 0 ? m_Members[nPos] : null;
    }

    public int GetMemberPosition(long lGuid)
    {
        if (lGuid == -1)
        {
            return -1;
        }
        for (int i = 0; i < MaxMemberCount; i++)
        {
            if (m_Members[i].CharGuid == lGuid)
            {
                return i;
            }
        }
        return -1;
    }

    public long GetMemberGuidByName(string strName)
    {
        if (string.IsNullOrEmpty(strName))
        {
            return -1;
        }
        for (int i = 0; i < MaxMemberCount; i++)
        {
            if (m_Members[i].CharGuid != -1 && m_Members[i].Name == strName)
            {
                return m_Members[i].CharGuid;
            }
        }
        return -1;
    }

    /// <summary>Robots always stand beside the player; others must be in the same scene and line.</summary>
    public bool IsTeamMemberInSameScene(TeamMemberUnit vUnit)
    {
        if (vUnit == null || vUnit.CharGuid == -1)
        {
            return false;
        }
        if (vUnit.IsRobot)
        {
            return true;
        }
        PlayerData data = GameManager.gameManager.PlayerDataPool;
        return vUnit.SceneClassId == data.CurSceneClassId && vUnit.SceneInstId == data.CurSceneInstId;
    }

    // Online teammates (the main player not counted) in the main player's scene.
    public int GetTeamMemberSameSceneCount()
    {
        Obj_MainPlayer player = MainPlayer;
        int nCount = 0;
        for (int i = 0; i < MaxMemberCount; i++)
        {
            TeamMemberUnit vUnit = m_Members[i];
            if (vUnit.CharGuid == -1 || (player != null && vUnit.CharGuid == player.GUID))
            {
                continue;
            }
            if (vUnit.Online && IsTeamMemberInSameScene(vUnit))
            {
                nCount++;
            }
        }
        return nCount;
    }

    /// <summary>
    /// Model of a member: the one the server sent, else the default model of its school and sex.
    /// </summary>
    public static int GetModelId(TeamMemberUnit vData)
    {
        if (vData == null)
        {
            return -1;
        }
        if (vData.ModelId >= 0)
        {
            return vData.ModelId;
        }
        Tab_OccupationBase occupation = DataInstance<Tab_OccupationBase>.Instance.GetDataById(vData.MenPai);
        if (occupation == null)
        {
            return -1;
        }
        return vData.Sex == 1 ? occupation.DefaultModel : occupation.FemaleModel;
    }

    // The player's team is gone (left, kicked or dismissed).
    private void LeaveTeam()
    {
        CleanUp();
        if (MainPlayer != null)
        {
            MainPlayer.OnJoinOrQuitTeam();
        }
    }

    // Orders the slots as the guid list does; members missing from the list keep their order after.
    private void SortMembers(List<long> memberList)
    {
        if (memberList == null || memberList.Count == 0)
        {
            return;
        }
        List<TeamMemberUnit> ordered = new List<TeamMemberUnit>();
        for (int i = 0; i < memberList.Count; i++)
        {
            int nPos = GetMemberPosition(memberList[i]);
            if (nPos >= 0 && !ordered.Contains(m_Members[nPos]))
            {
                ordered.Add(m_Members[nPos]);
            }
        }
        for (int i = 0; i < MaxMemberCount; i++)
        {
            if (m_Members[i].CharGuid != -1 && !ordered.Contains(m_Members[i]))
            {
                ordered.Add(m_Members[i]);
            }
        }
        for (int i = 0; i < MaxMemberCount; i++)
        {
            if (m_Members[i].CharGuid == -1)
            {
                ordered.Add(m_Members[i]);
            }
        }
        for (int i = 0; i < MaxMemberCount; i++)
        {
            m_Members[i] = ordered[i];
        }
    }

    #endregion

    #region Applicants

    public void AddApplicant(TeamMemberInfo vInfo)
    {
        if (vInfo == null)
        {
            return;
        }
        RemoveApplicant(vInfo.UserGuid);
        m_LstNewApplicant.Add(new TeamMemberUnit(vInfo));
    }

    public void AddApplicant(List<TeamMemberInfo> infoList)
    {
        if (infoList == null)
        {
            return;
        }
        for (int i = 0; i < infoList.Count; i++)
        {
            AddApplicant(infoList[i]);
        }
    }

    /// <summary>Drops every applicant, here and on the server.</summary>
    public void CleanUpApplicant()
    {
        m_LstNewApplicant.Clear();
        Obj_MainPlayer player = MainPlayer;
        if (player != null && player.IsTeamLeader())
        {
            NetworkSystem.Instance.SendMessage(new CG_ClearApplicant());
        }
    }

    // The server cleared these applicants because they no longer fit the team's target.
    public void CleanUpNotMatchApplicant(List<long> guidList)
    {
        if (guidList == null)
        {
            return;
        }
        for (int i = 0; i < guidList.Count; i++)
        {
            RemoveApplicant(guidList[i]);
        }
    }

    private void RemoveApplicant(long lGuid)
    {
        m_LstNewApplicant.RemoveAll(unit => unit.CharGuid == lGuid);
    }

    #endregion

    #region Team prompts

    /// <summary>
    /// A member asks the leader (the main player) for the leadership: the leader agrees or refuses
    /// in a box; the prompt stays listed until it is answered or the leadership moves.
    /// </summary>
    public void ShowBecomeLeaderBoard(GC_UserBecomeLeader msg)
    {
        if (msg == null)
        {
            return;
        }
        TeamMemberUnit member = GetMemberByGuid(msg.UserGuid);
        string strName = member != null ? member.Name : "";
        if (!m_BecomeLeaderRequests.Contains(msg.UserGuid))
        {
            m_BecomeLeaderRequests.Add(msg.UserGuid);
        }
        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(1079, strName), null,
            AgreeBecomeLeader, RefuseBecomeLeader, msg.UserGuid, msg.UserGuid);
    }

    private void AgreeBecomeLeader(object param)
    {
        ReturnBecomeLeader(param, true);
    }

    private void RefuseBecomeLeader(object param)
    {
        ReturnBecomeLeader(param, false);
    }

    private void ReturnBecomeLeader(object param, bool bAgree)
    {
        if (!(param is long))
        {
            return;
        }
        long lGuid = (long)param;
        // A prompt the team has already dropped (leadership moved, team gone) is not answered.
        if (!m_BecomeLeaderRequests.Remove(lGuid))
        {
            return;
        }
        CG_RequestBecomeLeader_Ret ret = new CG_RequestBecomeLeader_Ret();
        ret.UserGuid = lGuid;
        ret.Result = bAgree;
        NetworkSystem.Instance.SendMessage(ret);
    }

    /// <summary>Closes the open prompts of this type that the team no longer allows.</summary>
    public void CheckTeamMessageType(TeamMessageType eType)
    {
        switch (eType)
        {
            case TeamMessageType.BecomeLeader:
                {
                    // Only the leader answers; once someone else leads (or there is no team) the
                    // open request boxes go.
                    Obj_MainPlayer player = MainPlayer;
                    bool bLeader = m_nTeamId >= 0 && player != null && player.IsTeamLeader();
                    if (!bLeader && m_BecomeLeaderRequests.Count > 0)
                    {
                        m_BecomeLeaderRequests.Clear();
                        MessageBoxLogic.CloseBox();
                    }
                }
                break;
        }
    }

    public void CheckTeamMessageTypeAll()
    {
        foreach (TeamMessageType eType in Enum.GetValues(typeof(TeamMessageType)))
        {
            CheckTeamMessageType(eType);
        }
    }

    #endregion

    #region Copy scene

    // A new go-to-copy-scene prompt: nobody has accepted it yet, and closing it unanswered refuses.
    public void CleanUpTeamMemberAcceptGoToCopyScene()
    {
        for (int i = 0; i < MaxMemberCount; i++)
        {
            m_Members[i].AcceptGoToCopyScene = false;
        }
        AutoRefuseGotoCopyScene = true;
    }

    public void ReturnGoToCopyScene(bool bAccept)
    {
        AutoRefuseGotoCopyScene = false;
        CG_ReturnGoToCopyScene ret = new CG_ReturnGoToCopyScene();
        ret.Result = bAccept;
        NetworkSystem.Instance.SendMessage(ret);
    }

    public void RequestEnterCopyScene(int nCopySceneId)
    {
        CG_RequestGoToCopyScene msg = new CG_RequestGoToCopyScene();
        msg.CopySceneId = nCopySceneId;
        NetworkSystem.Instance.SendMessage(msg);
    }

    // OK of the "enter alone?" box: asks again for the copy scene (the box parameter), accepted.
    public void RequestSingleEnterCopyScene(object param)
    {
        if (!(param is int))
        {
            return;
        }
        CG_RequestGoToCopyScene msg = new CG_RequestGoToCopyScene();
        msg.CopySceneId = (int)param;
        msg.Accept = true;
        NetworkSystem.Instance.SendMessage(msg);
    }

    #endregion

    #region Requests

    public void RequestBuildTeam(int nTargetId)
    {
        CG_BuildTeam_Ask msg = new CG_BuildTeam_Ask();
        if (nTargetId >= 0)
        {
            msg.TargetId = nTargetId;
        }
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void RequestDismissTeam()
    {
        NetworkSystem.Instance.SendMessage(new CG_DismissTeam_Ask());
    }

    // Leaves the team (own guid) or, for the leader, puts a member out.
    public void RequestQuitTeam(long lGuid)
    {
        CG_QuitTeam_Ask msg = new CG_QuitTeam_Ask();
        msg.UserGuid = lGuid;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// OK of a "leave the team first" box: the main player leaves, then goes on to the copy scene
    /// given as the box parameter, if any.
    /// </summary>
    public void RequestQuitTeam(object param)
    {
        Obj_MainPlayer player = MainPlayer;
        if (player == null)
        {
            return;
        }
        RequestQuitTeam(player.GUID);
        if (param is int && (int)param > 0)
        {
            RequestEnterCopyScene((int)param);
        }
    }

    // OK of the personal-boss box: leaves the team, then sets off to the boss (the box parameter).
    public void RequestQuitTeamGoToPersonBoss(object param)
    {
        Obj_MainPlayer player = MainPlayer;
        if (player == null)
        {
            return;
        }
        if (param is int)
        {
            m_nPersonBossId = (int)param;
        }
        RequestQuitTeam(player.GUID);
    }

    // The personal boss of RequestQuitTeamGoToPersonBoss, consumed once the team is left; -1 if none.
    public int TakePersonBossId()
    {
        int nBossId = m_nPersonBossId;
        m_nPersonBossId = -1;
        return nBossId;
    }

    public void RequestJoinTeam(int nTeamId)
    {
        CG_RequestJoinTeam_Ask msg = new CG_RequestJoinTeam_Ask();
        msg.TeamId = nTeamId;
        NetworkSystem.Instance.SendMessage(msg);
    }

    // OK of the "join another team?" box; the box parameter is the team id.
    public void RequestJoinTeamByTeamId(object param)
    {
        if (param is int)
        {
            RequestJoinTeam((int)param);
        }
    }

    public void RequestInvitePlayer(long lGuid, string strName, int nTargetId)
    {
        CG_InviteJoinTeam_Ask msg = new CG_InviteJoinTeam_Ask();
        msg.InviteeGuid = lGuid;
        msg.InviteeName = strName ?? "";
        msg.InviteeTargetid = nTargetId;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void RequestChangeMemberPos(long lGuid, int nPos)
    {
        CG_ChangeMemberPosition_Ask msg = new CG_ChangeMemberPosition_Ask();
        msg.UserGuid = lGuid;
        msg.Position = nPos;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void RequestChangeTeamTarget(int nTargetId, int nMinLimit, int nMaxLimit, bool bAutoMatch)
    {
        CG_ChangeTeamTarget_Ask msg = new CG_ChangeTeamTarget_Ask();
        msg.TargetId = nTargetId;
        msg.MinLimit = nMinLimit;
        msg.MaxLimit = nMaxLimit;
        msg.AutoMatch = bAutoMatch;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void RequestUrgeTeamLeader()
    {
        NetworkSystem.Instance.SendMessage(new CG_UrgeTeamLeader());
    }

    // One-click match for a player without a team; -1 stops it.
    public void RequestUserAutoMatch(int nTargetId)
    {
        CG_UserAutoMatch msg = new CG_UserAutoMatch();
        msg.TargetId = nTargetId;
        NetworkSystem.Instance.SendMessage(msg);
    }

    // Answer to an applicant (the leader's side).
    public void ReturnRequestJoin(long lGuid, bool bRefuse)
    {
        CG_RequestJoinTeam_Ret ret = new CG_RequestJoinTeam_Ret();
        ret.UserGuid = lGuid;
        ret.IsRefuse = bRefuse;
        NetworkSystem.Instance.SendMessage(ret);
        RemoveApplicant(lGuid);
    }

    public void ReturnAcceptInvite(GC_TeamInvite invite)
    {
        ReturnInvite(invite, true);
    }

    public void ReturnRefuseInvite(GC_TeamInvite invite)
    {
        ReturnInvite(invite, false);
    }

    // A guild invite shown in the same invite tip is refused through the guild's answer.
    public void ReturnRefuseInvite(GC_InviteGuildToPlayer_Ret invite)
    {
        if (invite == null)
        {
            return;
        }
        GameManager.gameManager.GuildManager.SendAgreeJoinGuildMsg(invite.GuildId, invite.PlayerId, false);
    }

    private void ReturnInvite(GC_TeamInvite invite, bool bAccept)
    {
        if (invite == null)
        {
            return;
        }
        CG_InviteJoinTeam_Ret ret = new CG_InviteJoinTeam_Ret();
        ret.TeamId = invite.TeamId;
        ret.SenderGuid = invite.SenderGuid;
        ret.InviteResult = bAccept;
        NetworkSystem.Instance.SendMessage(ret);
    }

    #endregion

    #region Target platform

    public void SetTeamPlatformId(int nPlatformId)
    {
        m_nTeamPlatformId = nPlatformId;
    }

    public int GetTeamPlatformId()
    {
        return m_nTeamPlatformId;
    }

    public void ClearTeamPlatfromId()
    {
        m_nTeamPlatformId = -1;
    }

    /// <summary>
    /// Whether the target can be chosen: -1 (no target) always; a platform row when the player has
    /// reached its minimum level.
    /// </summary>
    public bool CanAddTargetList(int nTargetId)
    {
        if (nTargetId == -1)
        {
            return true;
        }
        Tab_TeamPlatform data = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(nTargetId);
        if (data == null)
        {
            return false;
        }
        return GameManager.gameManager.PlayerDataPool.AttrData.Level >= data.MinLevelLimit;
    }

    #endregion

    #region Robot members

    /// <summary>
    /// While the leader auto-matches for a platform that takes robots (and the player wants them),
    /// the free slots are filled with robots once the platform's waiting time has passed.
    /// nTargetId -1 means the team's current target.
    /// </summary>
    public void CheckNeedRobatMember(int nTargetId)
    {
        int nTarget = nTargetId < 0 ? AutoMatchTargetId : nTargetId;
        Tab_TeamPlatform data = CanAddRobot(nTarget);
        if (data == null)
        {
            StopRobotTimer();
            return;
        }
        if (m_nRobotTimerId >= 0 && m_nRobotTargetId == nTarget)
        {
            return;
        }
        StopRobotTimer();
        m_nRobotTargetId = nTarget;
        m_nRobotTimerId = TimerManager.Inst.CreateTimer(0f, Math.Max(0, data.WaitingTime), 0, false, OnRobotWaitOver);
    }

    private Tab_TeamPlatform CanAddRobot(int nTargetId)
    {
        if (!IsNeedRobotTeamMember || !AutoMatch || m_nTeamId < 0 || IsTeamFull() || nTargetId != AutoMatchTargetId)
        {
            return null;
        }
        Obj_MainPlayer player = MainPlayer;
        if (player == null || !player.IsTeamLeader())
        {
            return null;
        }
        Tab_TeamPlatform data = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(nTargetId);
        if (data == null || !data.IsRobot || data.MinRobotId > data.MaxRobotId)
        {
            return null;
        }
        return data;
    }

    private void OnRobotWaitOver(object param)
    {
        m_nRobotTimerId = -1;
        Tab_TeamPlatform data = CanAddRobot(m_nRobotTargetId);
        if (data == null)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        CG_TeamJoinRobot msg = new CG_TeamJoinRobot();
        int nFree = MaxMemberCount - MemberCount;
        List<int> candidates = new List<int>();
        for (int nId = data.MinRobotId; nId <= data.MaxRobotId; nId++)
        {
            if (GetMemberPosition(nId) < 0 && DataInstance<Tab_RobotBase>.Instance.GetDataById(nId) != null)
            {
                candidates.Add(nId);
            }
        }
        while (nFree > 0 && candidates.Count > 0)
        {
            int nIndex = UnityEngine.Random.Range(0, candidates.Count);
            Tab_RobotBase robot = DataInstance<Tab_RobotBase>.Instance.GetDataById(candidates[nIndex]);
            candidates.RemoveAt(nIndex);

            TeamMemberInfo info = new TeamMemberInfo();
            info.UserGuid = robot.ID;
            info.IsRobot = true;
            info.Level = playerData.MainPlayerBaseAttr.Level;
            info.MenPai = robot.MenPai;
            info.VipLvl = 0;
            info.Realm = robot.Realm;
            info.SceneClassId = playerData.CurSceneClassId;
            info.SceneInstId = playerData.CurSceneInstId;
            info.InTeamShip = false;
            info.OnLine = true;
            info.WingId = robot.Wing;
            info.CombatPower = robot.MinRobotCombat + (long)((robot.MaxRobotCombat - robot.MinRobotCombat) * UnityEngine.Random.value);
            Tab_RoleBaseAttr attr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(robot.RoleId);
            int nSex = attr != null ? attr.Sex + 1 : 1;
            info.Sex = nSex;
            info.UserName = RandomRobotName(nSex);
            msg.TeamMemDataList.Add(info);
            nFree--;
        }
        if (msg.TeamMemDataList.Count > 0)
        {
            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    private void StopRobotTimer()
    {
        if (m_nRobotTimerId >= 0)
        {
            TimerManager.Inst.RemoveTimer(m_nRobotTimerId);
        }
        m_nRobotTimerId = -1;
        m_nRobotTargetId = -1;
    }

    // Surname plus a given name of the robot's sex (2 female), from the robot name table whose
    // row 0 holds the count of each part, as the role-creation name picker does.
    private static string RandomRobotName(int nSex)
    {
        Tab_RobotRoleName countRow = DataInstance<Tab_RobotRoleName>.Instance.GetDataById(0);
        if (countRow == null)
        {
            return "";
        }
        Tab_RobotRoleName surnameRow = DataInstance<Tab_RobotRoleName>.Instance.GetDataById(UnityEngine.Random.Range(0, countRow.SurnnameNum));
        string strName = surnameRow != null ? surnameRow.Surnname : "";
        if (nSex == 2)
        {
            Tab_RobotRoleName nameRow = DataInstance<Tab_RobotRoleName>.Instance.GetDataById(UnityEngine.Random.Range(0, countRow.FemaleNameNum));
            strName += nameRow != null ? nameRow.FemaleName : "";
        }
        else
        {
            Tab_RobotRoleName nameRow = DataInstance<Tab_RobotRoleName>.Instance.GetDataById(UnityEngine.Random.Range(0, countRow.MaleNameNum));
            strName += nameRow != null ? nameRow.MaleName : "";
        }
        return strName;
    }

    #endregion
}
