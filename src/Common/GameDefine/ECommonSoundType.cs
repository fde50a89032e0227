/*
 * Two common sound types: FetchAchvReward zero, NewAchievement one.
 */
namespace Games.GlobeDefine
{
    public enum ECommonSoundType
    {
        FetchAchvReward = 0,
        NewAchievement = 1,
    }
}
