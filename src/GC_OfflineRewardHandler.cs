/*
 * Stores the offline reward info first, then opens the offline UI. Listeners of the update event
 * fired in its open callback therefore see the new data.
 */
using Garrevex;

public class GC_OfflineRewardHandler
{
    public static void Execute(object msg)
    {
        GC_OfflineReward serverMsg = msg as GC_OfflineReward;
        if (serverMsg == null)
        {
            return;
        }

        GameManager.Instance.PlayerDataPool.OffLineReward = serverMsg.RewardInfo;
        UIManager.ShowUI(UIInfo.OfflineIncameUI,delegate(bool success,object[] param)
        {
            // Fired whatever the success value passed to the callback.
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateOffLineReward);
            return;
        });
       
    }

}
