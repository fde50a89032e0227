/*
 * Stores the champion reward request type from the server in PlayerData, then fires
 * Event_CheckAllRedPoint.
 */
using Garrevex;

/// <summary>
/// 冠军奖励领取状态
/// </summary>
public class GC_RequestChampionRewardHandler
{
    public static void Execute(object msg)
    {
        GC_RequestChampionReward vMsg = msg as GC_RequestChampionReward;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.ChampionRewardType = vMsg.ReqType;
        // Fired after the store, so listeners read the new type.
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
