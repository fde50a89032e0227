/*
 * Results of an entry check for a copy scene, numbered 0 to 24 with no gaps. No member stands for
 * success, and 0 is EResult_CutActivityNotOpen, so an unset or default value reads as that result.
 */
namespace Garrevex
{
    public enum ECSCheckResult
    {
        EResult_CutActivityNotOpen = 0,
        EResult_CopySceneIsPassed = 1,
        EResult_IsInCopyScene = 2,
        EResult_PreviousNotPass = 3,
        EResult_PreviousMission = 4,
        EResult_BianShen = 5,
        EResult_CopySceneNotOpen = 6,
        EResult_CopySceneMissionSmallLimit = 7,
        EResult_CopySceneMissionBigLimit = 8,
        EResult_CopySceneMissionInTeam = 9,
        EResult_LvlLow = 10,
        EResult_JingJieLow = 11,
        EResult_ChangeJobLow = 12,
        EResult_Die = 13,
        EResult_InPrison = 14,
        EResult_CopySceneCostNotEnough = 15,
        EResult_OutLine = 16,
        EResult_CombatLimit = 17,
        EResult_CopySceneCD = 18,
        EResult_Flying = 19,
        EResult_Exhaust = 20,
        EResult_SJCopySceneMissionLimit = 21,
        /// <summary>
        /// LvlHigh, NumHigh and SexSame fill 22 to 24; a new result takes 25.
        /// </summary>
        EResult_LvlHigh = 22,
        EResult_NumHigh = 23,
        EResult_SexSame = 24,
    }
}
