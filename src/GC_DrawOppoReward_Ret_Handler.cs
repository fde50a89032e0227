using Garrevex;

/// <summary>
/// Reply to taking an Oppo privilege reward (RewardType): the privilege panel sets that reward's
/// state from the result.
/// </summary>
public class GC_DrawOppoReward_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_DrawOppoReward_Ret vMsg = msg as GC_DrawOppoReward_Ret;
        if (vMsg == null)
        {
            return;
        }
        CEventManager.Instance.FireEvent<bool, EOppoRewardType, EOppoRetType>(EEventType.Event_UpdateOppoRewardState,
            false, (EOppoRewardType)vMsg.RewardType, (EOppoRetType)vMsg.Result);
    }
}
