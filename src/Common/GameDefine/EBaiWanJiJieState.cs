/*
 * Three states numbered zero to two: HasReward, Active, UnFinish.
 */
namespace Games.GlobeDefine
{
    public enum EBaiWanJiJieState
    {
        HasReward = 0,
        Active = 1,
        UnFinish = 2,
    }
}
