/*
 * Request actions: fetch all status, take a stage reward, take a task reward.
 */
namespace Garrevex
{
    public enum ECG_VipHaoli_Ask_Action
    {
        AllStatus = 0,
        TakeStageReward = 1,
        TakeTaskReward = 2,
    }
}
