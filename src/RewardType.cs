/// <summary>
/// Reward kinds of CG_RewardType.Type: 15 claims a direct-buy (DaZhiGou) activity reward by its reward row id, as ActivityBuyMiddleUILogic sends.
/// </summary>
public enum RewardType
{
    DirectBuyActivityReward = 15,
}
