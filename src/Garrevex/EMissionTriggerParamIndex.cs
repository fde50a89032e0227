/*
 * Two adjacent trigger parameter indexes, 11 and 12.
 */
namespace Garrevex
{
    public enum EMissionTriggerParamIndex
    {
        MissionTrigger_Type = 11,
        MissionTrigger_PickItemSubClass = 12,
    }
}
