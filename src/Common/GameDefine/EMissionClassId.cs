/*
 * One mission class, RoundMission, fixed at one; zero is unnamed.
 */
namespace Games.GlobeDefine
{
    public enum EMissionClassId
    {
        RoundMission = 1,
    }
}
