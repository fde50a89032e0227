using Garrevex;

/// <summary>
/// Stores the ling gang's current experience (the message carries the new total) and lets the
/// training panel show the gain and refresh its red points.
/// </summary>
public class GC_AddLingGangExpHandler
{
    public static void Execute(object msg)
    {
        GC_AddLingGangExp packet = msg as GC_AddLingGangExp;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.LingGangData.LingGangExp = packet.Exp;
        CEventManager.Instance.FireEvent(EEventType.Event_AddLingGangExp);
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }
}
