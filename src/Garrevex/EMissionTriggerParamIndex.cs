namespace Garrevex
{
    public enum EMissionTriggerParamIndex
    {
        MissionTrigger_Type = 0,
        MissionTrigger_PickItemSubClass = 1,
    }
}
