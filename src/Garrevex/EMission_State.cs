namespace Garrevex
{
    /// <summary>
    /// A mission's state as the server sends it: 2 is completed (MissionManager.OnMissionStateChange),
    /// 0 is the not-yet-accepted state a new MissionUnit(id) starts in.
    /// </summary>
    public enum EMission_State
    {
        Mission_Invalid = 0,
        Mission_Accepted = 1,
        Mission_Completed = 2,
        Mission_Failed = 3,
        Mission_Wait = 4,
    }
}
