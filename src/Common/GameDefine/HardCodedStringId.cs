namespace Games.GlobeDefine
{
    public enum HardCodedStringId
    {
        MissionPopTitle = 0,
        MissionPrompt = 1,
        MissionPossibleGet = 2,
        MissionNotEnough = 3,
        AutoCommitText = 4,
    }
}
