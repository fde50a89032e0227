/// <summary>
/// States of the survey reward (PlayerData.SurveyRewardState, from GC_RewardSurvey); 2 means the
/// reward was taken.
/// </summary>
public static class SurveyMissionCompleteState
{
    public const int HaveGetReward = 2;
}
