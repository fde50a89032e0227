/*
 * Two finished states: FINISH_HAS_REWARD is zero, FINISH_NOT_REWARD is one.
 */
namespace Games.GlobeDefine
{
    public enum EAnlyzeLogicState
    {
        FINISH_HAS_REWARD = 0,
        FINISH_NOT_REWARD = 1,
    }
}
