/*
 * Applies a server notice that a member joined the team. TeamManager records the member and
 * returns a slot position. Auto-matching is then turned off according to member count or target,
 * and applicants are dropped once the team is full. A join tip and chat line are shown unless the
 * join came with the login flag, and a leader whose full team targets a copy scene requests entry.
 * The position is passed with the add-member event at the end so the panel can update that slot.
 */
using Garrevex;
using Games.LogicObj;
using UnityEngine;

/// <summary>
/// 有成员加入队伍
/// </summary>
class GC_AddTeamMemberHandler
{
    public static void Execute(object msg)
    {
        GC_AddTeamMember joinMember = msg as GC_AddTeamMember;
        if (joinMember == null)
        {
            return;
        }

        TeamManager teamManager = GameManager.gameManager.TeamManager;
        if (teamManager == null)
        {
            return;
        }

        // The returned position is kept for the final event. The member-count checks below read
        // the count after this add.
        int pos = teamManager.OnNewMemberAdd(joinMember.TeamMemData);

        //3个人关闭自动匹配
        if (teamManager.MemberCount >= 3)
        {
            teamManager.AutoMatch = false;
        }
        //2个人的时候如果是求师拜师，关闭自动匹配
        else if (teamManager.MemberCount >= 2  && teamManager.AutoMatchTargetId == 5)
        {
            // The negated current AutoMatch flag is read and sent before AutoMatch is cleared on
            // the next line. Reading it afterwards would always give false.
            teamManager.RequestChangeTeamTarget(teamManager.AutoMatchTargetId, teamManager.MinLimit, teamManager.MaxLimit, !teamManager.AutoMatch);
            teamManager.AutoMatch = false;
        }

        //满員清空申請列表
        if (teamManager.IsTeamFull())
        {
            teamManager.CleanUpApplicant();
            CEventManager.Instance.FireEvent(EEventType.Event_AddApplicant);
        }

        // Tip and chat are skipped only when LoginJoin is both specified and true. An unspecified
        // flag counts as a normal join.
        if (!joinMember.LoginJoinSpecified || !joinMember.LoginJoin)
        {
            //提示有角色加入队伍
            MessageTipManager.ShowTips(1005, joinMember.TeamMemData.UserName, Utils.GetLvlString(joinMember.TeamMemData.Level));
            ChatTool.AddTeamInfoChatContainLevel(1005, joinMember.TeamMemData.UserName, Utils.GetLvlString(joinMember.TeamMemData.Level), joinMember.TeamMemData.UserGuid);
        }
        //队长满员进副本
        Obj_MainPlayer player = ObjManager.Instance.MainPlayer;
        if (player != null && player.IsTeamLeader() && teamManager.IsTeamFull())
        {
            Tab_TeamPlatform platformData = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(teamManager.AutoMatchTargetId);
            // Only a platform entry with a positive CopySceneID leads to an entry request.
            if (platformData != null && platformData.CopySceneID > 0)
            {
                Tab_SceneClass scene = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CurSceneClassId);
                // Entry also needs the current scene class to allow copy-scene entry and the
                // target copy scene not to be on cooldown.
                if (scene != null && scene.CanEnterCopyScene && !GameManager.gameManager.IsCopySceneCD(platformData.CopySceneID))
                {
                    teamManager.RequestEnterCopyScene(platformData.CopySceneID);
                }
            }
        }

        //更新队员面板与小队信息
        CEventManager.Instance.FireEvent(EEventType.Event_AddNewMember, pos);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamShortCut);
    }
}
