using Garrevex;

/// <summary>
/// A daily recharge award was claimed: the daily recharge panel redraws its buttons from the
/// mission data (which the server updates separately) and the red points refresh.
/// </summary>
public class GC_DailyRechargeAward_RetHandler
{
    public static void Execute(object msg)
    {
        GC_DailyRechargeAward_Ret packet = msg as GC_DailyRechargeAward_Ret;
        if (packet == null)
        {
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_RefreshDailyRecharge);
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }
}
