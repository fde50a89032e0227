/*
 * Mission text string ids, consecutive from 2090000 to 2090004; the value 0 names none of them.
 */
namespace Games.GlobeDefine
{
    public enum HardCodedStringId
    {
        MissionPopTitle = 2090000,
        MissionPrompt = 2090001,
        MissionPossibleGet = 2090002,
        MissionNotEnough = 2090003,
        AutoCommitText = 2090004,
    }
}
