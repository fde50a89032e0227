/*
 * Confirmation kinds numbered 0 through 8 without gaps; an unset value reads as
 * Type_ShowTeamPlatform, since that member is zero.
 */
namespace Garrevex
{
    public enum GCConfirmType
    {
        Type_ShowTeamPlatform = 0,
        Type_GoOnUsed_AddVitality = 1,
        Type_ShowAutoMatch = 2,
        Type_TeamRoundMission = 3,
        Type_TeamRoundMissionPlatform = 4,
        Type_GoToCopyScene = 5,
        Type_SingleGoToCopyScene = 6,
        Type_UseMedExpRate = 7,
        Type_UseMedYuanShenExpRate = 8,
    }
}
