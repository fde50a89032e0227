/*
 * Lists twenty-six operation result codes with explicit values 0 to 25.
 */
namespace Garrevex
{
    public enum OperateResult
    {
        /// <summary>
        /// Every member has an explicit value, so reordering the lines keeps each number the same.
        /// A new member needs a value not already used, because C# accepts duplicate enum values
        /// without error.
        /// </summary>
        OR_EquipItemSuccess = 0,
        OR_EquipAndUnEquipItemSuccess = 1,
        OR_TeamApplicantTeam = 2,
        OR_TeamTargetInTeam = 3,
        OR_TeamFull = 4,
        OR_TeamInvalidTeamId = 5,
        OR_TeamLimitNotEnough = 6,
        OR_TeamApplyBecomeLeader = 7,
        OR_TeamRefuseBecomeLeader = 8,
        OR_TeamRefuseInviteLeader = 9,
        OR_TeamRefuseInviteInvitee = 10,
        OR_TeamRefuseBoardTeamShip = 11,
        OR_TeamFollowFieldCopyScene = 12,
        OR_TeamJoinTeamShipFieldFight = 13,
        OR_TeamShipFieldCopyScene = 14,
        OR_TeamJoinTeamShipFieldBianShen = 15,
        OR_MemberBoardTeamShipField = 16,
        OR_MemberGatherField = 17,
        OR_TeamLeaderGatherMenber = 18,
        OR_MemberRefuseTeamLeader = 19,
        OR_TeamLeaderInOutLevelScene = 20,
        OR_TeamLeaderGoToHeighterScene = 21,
        OR_AgreeGoToCopyScene = 22,
        OR_RefuseGoToCopyScene = 23,
        OR_GoToCopySceneField = 24,
        OR_ZhuQueTransformTip = 25,
    }
}
