namespace Games.GlobeDefine
{
    /// <summary>
    /// Client dot ids (DotUtil.Dot) of panels whose opening is counted.
    /// </summary>
    public enum DotHoleType
    {
        SwitchMissionTeamUILogic = 0,
    }
}
