/// <summary>
/// Tab indices sent with Event_OnDiamondTabSelect: EventAchievement is the achievement tab of
/// the achievement screen (the 2 that AchievementNotify also caches when it opens that screen).
/// </summary>
public enum DiamondDefine
{
    EventAchievement = 2,
}
