using Garrevex;

/// <summary>
/// 完美情人任务数据: the daily missions and the love point rewards go to MarryBaseData, which the
/// marriage mission panel and the red points read; CheckRed asks for the red points to be checked.
/// </summary>
public class GC_MarryMissionData_RetHandler
{
    public static void Execute(object msg)
    {
        GC_MarryMissionData vMsg = msg as GC_MarryMissionData;
        if (vMsg == null)
        {
            return;
        }
        MarryBaseData marryData = GameManager.gameManager.PlayerDataPool.MarryBaseData;
        if (vMsg.MarryMissionData != null)
        {
            marryData.MissionData = vMsg.MarryMissionData;
        }
        if (vMsg.MarryRewardData != null)
        {
            marryData.RewardData = vMsg.MarryRewardData;
            GameManager.gameManager.PlayerDataPool.MarryRewardData = vMsg.MarryRewardData;
        }
        if (vMsg.CheckRed)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
        }
    }
}
