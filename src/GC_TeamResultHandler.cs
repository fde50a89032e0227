/*
 * Turns a team operation result code from the server into tips and team chat lines. Most cases
 * show one fixed tip. Others read the optional ParamBool, ParamLong and ParamString fields to pick
 * the wording and to name members, looked up through TeamManager by guid or by name. Some cases
 * also change state: agreeing to enter a copy scene marks the member, and refusals or copy-scene
 * failures reset AutoRefuseGotoCopyScene and close UI 220. ShowTips maps a copy-scene check result
 * to a tip id.
 */
using System;
using Garrevex;
using Games.LogicObj;

/// <summary>
/// 组队通知
/// </summary>
class GC_TeamResultHandler
{
    public static void Execute(Object msg)
    {
        GC_TeamResult retData = msg as GC_TeamResult;
        if (retData == null)
        {
            return;
        }

        TeamManager teamManager = GameManager.gameManager.TeamManager;
        if (teamManager == null)
        {
            return;
        }

        Obj_MainPlayer player = ObjManager.Instance.MainPlayer;
        if (player == null)
        {
            return;
        }

        // Shared by several cases. It stays null when ParamLong is unspecified or its guid is not
        // a member, and each case then skips the output that needs it.
        TeamMemberUnit leader = null;

        // Result codes with no case, and OR_ZhuQueTransformTip, pass through with no output.
        OperateResult result = (OperateResult)retData.Result;
        switch (result)
        {
            //申请队伍的时候已经在队伍中
            case OperateResult.OR_TeamApplicantTeam:
                MessageTipManager.ShowTips(1001);
                break;
            //自动匹配的时候，在目标队伍中
            case OperateResult.OR_TeamTargetInTeam:
                MessageTipManager.ShowTips(1002);
                break;
            //申请被同意、拒绝、发送邀请的时候队伍人数已满
            case OperateResult.OR_TeamFull:
                MessageTipManager.ShowTips(1003);
                break;
            //查询队伍的时候Id错误
            case OperateResult.OR_TeamInvalidTeamId:
                MessageTipManager.ShowTips(1011);
                break;
            //队伍条件不满足
            case OperateResult.OR_TeamLimitNotEnough:
                // Branches on whether ParamBool was sent, not on its value: tip 1030 when present,
                // 1031 when absent.
                if (retData.ParamBoolSpecified)
                {
                    MessageTipManager.ShowTips(1030);
                }
                else
                {
                    MessageTipManager.ShowTips(1031);
                }
                break;
            //申请成为队长返回
            case OperateResult.OR_TeamApplyBecomeLeader:
                // With ParamBoolSpecified set, the looked-up member is the tip's name and the chat
                // line's first name, with the main player second. Otherwise ParamString supplies
                // the first name and the looked-up member comes second. Either branch needs the
                // member to be found.
                if (retData.ParamBoolSpecified)
                {
                    if( retData.ParamLongSpecified )
                        leader = teamManager.GetMemberByGuid(retData.ParamLong);
                    if (leader != null)
                    {
                        MessageTipManager.ShowTips(1027, leader.Name);
                        ChatTool.AddTeamInfoChat(1028, leader.Name, leader.CharGuid, player.BaseAttr.RoleName, player.GUID);
                    }
                }
                else
                {
                    if (retData.ParamLongSpecified)
                        leader = teamManager.GetMemberByGuid(retData.ParamLong);
                    if (leader != null && retData.ParamStringSpecified)
                    {
                        MessageTipManager.ShowTips(1028, retData.ParamString, leader.Name);
                        // The chat line needs a guid for the ParamString name, so it is found by
                        // name within the team.
                        long charGuid = teamManager.GetMemberGuidByName(retData.ParamString);
                        ChatTool.AddTeamInfoChat(1028, retData.ParamString, charGuid, leader.Name, leader.CharGuid);
                    }
                }
                break;
            //拒绝成为队长返回
            case OperateResult.OR_TeamRefuseBecomeLeader:
                // Same shape as the apply case above, using tips 1025 and 1026 instead of 1027 and
                // 1028.
                if (retData.ParamBoolSpecified)
                {
                    if (retData.ParamLongSpecified)
                        leader = teamManager.GetMemberByGuid(retData.ParamLong);
                    if (leader != null)
                    {
                        MessageTipManager.ShowTips(1025, leader.Name);
                        ChatTool.AddTeamInfoChat(1026, leader.Name, leader.CharGuid, player.BaseAttr.RoleName, player.GUID);
                    }
                }
                else
                {
                    if (retData.ParamLongSpecified)
                        leader = teamManager.GetMemberByGuid(retData.ParamLong);
                    if (leader != null && retData.ParamStringSpecified)
                    {
                        MessageTipManager.ShowTips(1026, retData.ParamString, leader.Name);
                        long charGuid = teamManager.GetMemberGuidByName(retData.ParamString);
                        ChatTool.AddTeamInfoChat(1026, retData.ParamString, charGuid, leader.Name, leader.CharGuid);
                    }
                }
                break;
            //队长拒绝邀请返回
            case OperateResult.OR_TeamRefuseInviteLeader:
                MessageTipManager.ShowTips(1037);
                break;
            //被邀请玩家拒绝返回
            case OperateResult.OR_TeamRefuseInviteInvitee:
                // Without ParamString there is no name to insert, so no tip is shown.
                if (retData.ParamStringSpecified)
                {
                    MessageTipManager.ShowTips(1012, retData.ParamString);
                }
                break;
            //拒绝上同行器
            case OperateResult.OR_TeamRefuseBoardTeamShip:
                // ParamLong identifies the member to name. Without it, only a chat line naming the
                // main player is added. The tip appears only on the member path and only when
                // ParamBool is present.
                if (retData.ParamLongSpecified)
                {
                    leader = teamManager.GetMemberByGuid(retData.ParamLong);
                    if (leader != null)
                    {
                        ChatTool.AddTeamInfoChat(1042, leader.Name, leader.CharGuid);
                        if (retData.ParamBoolSpecified)
                        {
                            MessageTipManager.ShowTips(1042, leader.Name);
                        }
                    }
                }
                else
                {
                    ChatTool.AddTeamInfoChat(1042, player.BaseAttr.RoleName, player.GUID);
                }
                break;
            //跟随野外副本失败
            case OperateResult.OR_TeamFollowFieldCopyScene:
                MessageTipManager.ShowTips(1054);
                break;
            //野外战斗进行中不能加入同行器
            case OperateResult.OR_TeamJoinTeamShipFieldFight:
                MessageTipManager.ShowTips(1055);
                break;
            //野外副本内，不能申请下同行器
            case OperateResult.OR_TeamShipFieldCopyScene:
                MessageTipManager.ShowTips(1056);
                break;
            //变身，无法跟随
            case OperateResult.OR_TeamJoinTeamShipFieldBianShen:
                if (retData.ParamStringSpecified)
                {
                    MessageTipManager.ShowTips(1067, retData.ParamString);
                }
                break;
            //野外同行器
            case OperateResult.OR_MemberBoardTeamShipField:
                {
                    // ParamString takes precedence: a named member gets chat 1082 and, with
                    // ParamBool present, tip 1082. Only when no name is sent does ParamLong lead
                    // to tip 1080 for that member, plus a chat line naming the main player.
                    if (retData.ParamStringSpecified)
                    {
                        long charGuid = teamManager.GetMemberGuidByName(retData.ParamString);
                        ChatTool.AddTeamInfoChat(1082, retData.ParamString, charGuid);
                        if (retData.ParamBoolSpecified)
                        {
                            MessageTipManager.ShowTips(1082, retData.ParamString);
                        }
                    }
                    else if(retData.ParamLongSpecified)
                    {
                        leader = teamManager.GetMemberByGuid(retData.ParamLong);
                        if (leader != null)
                        {
                            MessageTipManager.ShowTips(1080, leader.Name);
                            ChatTool.AddTeamInfoChat(1082, player.BaseAttr.RoleName, player.GUID);
                        }
                    }
                }

                break;
            //野外队伍聚集
            case OperateResult.OR_MemberGatherField:
                // Same order as the field team-ship case: ParamString first, ParamLong only as a
                // fallback. When neither is sent nothing is shown.
                if (retData.ParamStringSpecified)
                {
                    if (retData.ParamBoolSpecified)
                    {
                        MessageTipManager.ShowTips(24002, retData.ParamString);
                    }
                    long charGuid = teamManager.GetMemberGuidByName(retData.ParamString);
                    ChatTool.AddTeamInfoChat(24002, retData.ParamString, charGuid);
                }
                else if (retData.ParamLongSpecified)
                {
                    leader = teamManager.GetMemberByGuid(retData.ParamLong);
                    if (leader != null)
                    {
                        MessageTipManager.ShowTips(24000, leader.Name);
                        ChatTool.AddTeamInfoChat(24002, player.BaseAttr.RoleName, player.GUID);
                    }
                }
                break;
            //队长选择队员聚集
            case OperateResult.OR_TeamLeaderGatherMenber:
                {
                    // Only a chat line, and only when a name is sent.
                    if (retData.ParamStringSpecified)
                    {
                        long charGuid = teamManager.GetMemberGuidByName(retData.ParamString);
                        ChatTool.AddTeamInfoChat(24000, retData.ParamString, charGuid);
                    }
                }
                break;
            //队员拒绝
            case OperateResult.OR_MemberRefuseTeamLeader:
                // Without a name the chat line names the main player instead. The tip needs both a
                // name and ParamBool present.
                if (retData.ParamStringSpecified)
                {
                    if (retData.ParamBoolSpecified)
                    {
                        MessageTipManager.ShowTips(24001, retData.ParamString);
                    }
                    long charGuid = teamManager.GetMemberGuidByName(retData.ParamString);
                    ChatTool.AddTeamInfoChat(24001, retData.ParamString, charGuid);
                }
                else
                {
                    ChatTool.AddTeamInfoChat(24001, player.BaseAttr.RoleName, player.GUID);
                }
                break;
            //队长在副本进出
            case OperateResult.OR_TeamLeaderInOutLevelScene:
                MessageTipManager.ShowTips(1085);
                break;
            //队长传送到高层场景
            case OperateResult.OR_TeamLeaderGoToHeighterScene:
                if (retData.ParamStringSpecified)
                {
                    long charGuid = teamManager.GetMemberGuidByName(retData.ParamString);
                    ChatTool.AddTeamInfoChat(1086, retData.ParamString, charGuid);
                }
                else
                {
                    MessageTipManager.ShowTips(1085);
                    ChatTool.AddTeamInfoChat(1086, player.BaseAttr.RoleName, player.GUID);
                }
                break;
            //同意进入场景
            case OperateResult.OR_AgreeGoToCopyScene:
                if (retData.ParamLongSpecified)
                {
                    // The position is fetched before the member lookup. The event fires with it
                    // even when the member is not found.
                    int pos = teamManager.GetMemberPosition(retData.ParamLong);
                    TeamMemberUnit member = teamManager.GetMemberByGuid(retData.ParamLong);
                    if (member != null)
                    {
                        // Marks the member so later readers of AcceptGoToCopyScene see this
                        // agreement.
                        member.AcceptGoToCopyScene = true;
                        MessageTipManager.ShowTips(1087, member.Name);
                        ChatTool.AddTeamInfoChat(1087, member.Name, member.CharGuid);
                    }
                    CEventManager.Instance.FireEvent(EEventType.Event_AgreeGoToCopyScene, pos);
                }
                break;
            //拒绝进行场景
            case OperateResult.OR_RefuseGoToCopyScene:
                {
                    // The flag reset and UI close come before any lookup, so they happen even when
                    // ParamLong is missing or the member is unknown.
                    teamManager.AutoRefuseGotoCopyScene = false;
                    UIManager.CloseUI(220);
                    if (retData.ParamLongSpecified)
                    {
                        TeamMemberUnit member = teamManager.GetMemberByGuid(retData.ParamLong);
                        if (member != null)
                        {
                            MessageTipManager.ShowTips(1088, member.Name);
                            ChatTool.AddTeamInfoChat(1088, member.Name, member.CharGuid);
                        }
                    }
                }
                break;
            //前往副本场景
            case OperateResult.OR_GoToCopySceneField:
                //提示文字直接取ECSCheckResult
                if (retData.ParamStringSpecified)
                {
                    // ParamString carries a numeric ECSCheckResult value. Text that does not parse
                    // as an int leaves the case at once, which also skips the flag reset and UI
                    // close at the end of this case.
                    int index = -1;
                    if (!int.TryParse(retData.ParamString, out index))
                    {
                        break;
                    }
                    // Without ParamLong, a parsed result shows no tip.
                    if (retData.ParamLongSpecified)
                    {
                        TeamMemberUnit pMember = teamManager.GetMemberByGuid(retData.ParamLong);
                        if (pMember != null)
                        {
                            string str = pMember.Name;
                            // When the member is the main player, the name is replaced with client
                            // string 1662070. An unknown member gets the same string with the main
                            // player's guid.
                            if (pMember.CharGuid == player.GUID)
                                str = StrDictionary.GetClientDictionaryString(1662070);
                            ShowTips((ECSCheckResult)index, str, pMember.CharGuid);
                        }
                        else
                        {
                            ShowTips((ECSCheckResult)index, StrDictionary.GetClientDictionaryString(1662070), player.GUID);
                        }
                    }
                }
                // Reached on every path of this case except an unparsable ParamString.
                teamManager.AutoRefuseGotoCopyScene = false;
                UIManager.CloseUI(220);
                break;
            case OperateResult.OR_ZhuQueTransformTip:
                break;
        }
    }

    /// <summary>
    /// Maps a copy-scene check result to a tip id through an if-else chain. Results not listed keep
    /// -1 and show nothing. The tip takes the user name as its argument, and the same id is used
    /// for a team chat line only while TeamManager.TeamId is zero or more. Example: EResult_LvlLow
    /// gives 8548, which is shown as a tip and, in a team, as chat.
    /// </summary>
    public static void ShowTips(ECSCheckResult vResult, string strUserName, long lGuid)
    {
        int tipId = -1;
        if (vResult == ECSCheckResult.EResult_CutActivityNotOpen)
        {
            tipId = 8521;
        }
        else if (vResult == ECSCheckResult.EResult_CopySceneIsPassed)
        {
            tipId = 8523;
        }
        else if (vResult == ECSCheckResult.EResult_IsInCopyScene)
        {
            tipId = 8562;
        }
        else if (vResult == ECSCheckResult.EResult_PreviousNotPass)
        {
            tipId = 8524;
        }
        else if (vResult == ECSCheckResult.EResult_PreviousMission)
        {
            tipId = 8701;
        }
        else if (vResult == ECSCheckResult.EResult_BianShen)
        {
            tipId = 8526;
        }
        else if (vResult == ECSCheckResult.EResult_CopySceneNotOpen)
        {
            tipId = 8529;
        }
        else if (vResult == ECSCheckResult.EResult_CopySceneMissionSmallLimit)
        {
            tipId = 5050;
        }
        else if (vResult == ECSCheckResult.EResult_CopySceneMissionBigLimit)
        {
            tipId = 5052;
        }
        else if (vResult == ECSCheckResult.EResult_CopySceneMissionInTeam)
        {
            tipId = 5051;
        }
        else if (vResult == ECSCheckResult.EResult_LvlLow)
        {
            tipId = 8548;
        }
        else if (vResult == ECSCheckResult.EResult_JingJieLow)
        {
            tipId = 8549;
        }
        else if (vResult == ECSCheckResult.EResult_ChangeJobLow)
        {
            tipId = 97053;
        }
        else if (vResult == ECSCheckResult.EResult_Die)
        {
            tipId = 8550;
        }
        else if (vResult == ECSCheckResult.EResult_InPrison)
        {
            tipId = 1410002;
        }
        else if (vResult == ECSCheckResult.EResult_CopySceneCostNotEnough)
        {
            tipId = 1058;
        }
        else if (vResult == ECSCheckResult.EResult_OutLine)
        {
            tipId = 8551;
        }
        else if (vResult == ECSCheckResult.EResult_CombatLimit)
        {
            tipId = 1056;
        }
        else if (vResult == ECSCheckResult.EResult_CopySceneCD)
        {
            tipId = 1055;
        }
        else if (vResult == ECSCheckResult.EResult_Flying)
        {
            tipId = 99001;
        }
        else if (vResult == ECSCheckResult.EResult_Exhaust)
        {
            tipId = 1059;
        }
        else if (vResult == ECSCheckResult.EResult_SJCopySceneMissionLimit)
        {
            tipId = 94016;
        }
        else if (vResult == ECSCheckResult.EResult_LvlHigh)
        {
            tipId = 16523;
        }
        else if (vResult == ECSCheckResult.EResult_NumHigh)
        {
            tipId = 2030452;
        }
        else if (vResult == ECSCheckResult.EResult_SexSame)
        {
            tipId = 2030453;
        }
        
        if (tipId > 0)
        {
            MessageTipManager.ShowTips(tipId, strUserName);
            // A negative TeamId is read as no team, so only the tip is shown.
            if (GameManager.gameManager.TeamManager.TeamId >= 0)
            {
                ChatTool.AddTeamInfoChat(tipId, strUserName, lGuid);
            }
        }
    }      
}
