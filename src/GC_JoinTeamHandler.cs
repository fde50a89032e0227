/*
 * Applies a team the player has joined or created. Any previous team-ship state is torn down
 * first, then TeamManager takes the packet's matching settings and members. Auto-matching is
 * switched off once the team is large enough. The join is announced through tips and team chat,
 * the match UI is opened if closed, and a TeamJoin event is reported through SdkEvent.
 */
using Games;
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

/// <summary>
/// 加入组队成功，创建队伍成功都会收到那
/// </summary>
class GC_JoinTeamHandler
{
    public static void Execute(object msg)
    {
        GC_JoinTeam packet = msg as GC_JoinTeam;

        if (packet == null)
            return;

        TeamManager teamManager = GameManager.gameManager.TeamManager;

        if (teamManager == null)
            return;

        Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;
        // While still in team-ship state, the old binding and team data are cleared before the new
        // team loads. A leader on a mount is dismounted first and the camera distance is reset
        // with -1.
        if (mainPlayer.IsInTeamShip())
        {
            if (mainPlayer.IsTeamLeader() && mainPlayer.IsOnMount())
            {
                mainPlayer.UnMount();
                CameraLogic.Instance.SetCameraDistance(-1.0f);
            }

            mainPlayer.ClearBind();
            teamManager.CleanUp();
            if (packet.MoveSpeedSpecified)
                mainPlayer.OnMoveSpeedChange(packet.MoveSpeed);
        }
        teamManager.AutoMatchTargetId = packet.TargetId;
        teamManager.MinLimit = packet.MinLimit;
        teamManager.MaxLimit = packet.MaxLimit;
        teamManager.AutoMatch = packet.AutoMatch;
        // UserAutoMatchTargetId is reset to -1 on every join, before OnJoinTeam runs.
        teamManager.UserAutoMatchTargetId = -1;
        teamManager.TeamShipId = packet.TeamShipId;
        teamManager.OnJoinTeam(packet.TeamId, packet.LeaderGuid, packet.TeamMemData);
        // With three or more members, matching simply stops. With two members and a team-ship
        // target, the current target is resent first: for example, AutoMatch true sends false as
        // the last argument, and AutoMatch is then cleared.
        if (teamManager.MemberCount >= 3)
        {
            teamManager.AutoMatch = false;
        }
        else if (teamManager.MemberCount >= 2 && packet.TargetId == (int)ETeamShoutTargetType.ETS_TeamShip)
        {
            teamManager.RequestChangeTeamTarget(teamManager.AutoMatchTargetId, teamManager.MinLimit, teamManager.MaxLimit, !teamManager.AutoMatch);
            teamManager.AutoMatch = false;
        }
        // The team pages and the pending team invites follow the new team.
        CEventManager.Instance.FireEvent(EEventType.Event_JointTeam);
        // Join tips and chat lines are skipped when the packet carries MoveSpeed. The leader gets
        // tip 1000 and the team-info event; any other member gets tip 1004 plus a chat line with
        // name, level text and guid.
        if (!packet.MoveSpeedSpecified)
        {
            if (packet.LeaderGuid == mainPlayer.GUID)
            {
                MessageTipManager.ShowTips(1000);
                ChatTool.AddTeamInfoChat(1000);
                CEventManager.Instance.FireEvent(EEventType.Event_GotoTeamInfo);
            }
            else
            {
                MessageTipManager.ShowTips(1004);
                ChatTool.AddTeamInfoChatContainLevel(1005, new object[] { mainPlayer.BaseAttr.RoleName, Utils.GetLvlString(mainPlayer.BaseAttr.Level, true), mainPlayer.GUID });
            }
        }

        // The match UI opens only if it is not already open: always with a positive TargetId,
        // otherwise only when MoveSpeed is zero or below.
        if (UIManager.GetUIByUIInfo(UIConfig.MatchUI) == null)
        {
            if (packet.TargetId > 0)
            {
                if (MarryCopySceneUILogic.bShoutTeam)
                {
                    // bShoutTeam is cleared right after ShowUI is called, while the extra shout
                    // event fires later inside the load callback, so one raised flag yields one
                    // shout.
                    UIManager.ShowUI(UIConfig.MatchUI, (bool bSync, object[] vParam) => {
                        //发一次附加喊话
                        CEventManager.Instance.FireEvent(EEventType.Event_OnceShoutTeamTarget);
                    });
                    MarryCopySceneUILogic.bShoutTeam = false;
                }
                else
                {
                    UIManager.ShowUI(UIConfig.MatchUI);
                }
            }
            else if (packet.MoveSpeed <= 0)
            {
                UIManager.ShowUI(UIConfig.MatchUI);
            }
        }
        // Reports the join with the team id converted to a string.
        LitJson.JsonData vJsonData = ChanConnector.GetJsonData();
        vJsonData["event_type"] = "EventTeamJoin";
        vJsonData["TeamID"] = packet.TeamId.ToString();
        SdkEvent.Dot(vJsonData);
    }
}
