/*
 * Declares one achievement type, EAchievementType_CareerPath, at value zero.
 */
namespace Games.GlobeDefine
{
    public enum EAchievementType
    {
        EAchievementType_CareerPath = 0,
    }
}
