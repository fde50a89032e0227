namespace Garrevex
{
    public enum EMission_State
    {
        Mission_Completed = 0,
        Mission_Invalid = 1,
        Mission_Accepted = 2,
        Mission_Failed = 3,
        Mission_Wait = 4,
    }
}
