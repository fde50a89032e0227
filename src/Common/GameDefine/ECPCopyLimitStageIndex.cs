/*
 * Two stage indices, COMBATPETSTAGE_ZERO and COMBATPETSTAGE_FIRST, valued zero and one.
 */
namespace Games.GlobeDefine
{
    public enum ECPCopyLimitStageIndex
    {
        COMBATPETSTAGE_ZERO = 0,
        COMBATPETSTAGE_FIRST = 1,
    }
}
