using Garrevex;

/// <summary>
/// The like for a boss's first kill went through: the like prompt drops that boss and shows the
/// next one, or closes.
/// </summary>
public class GC_BossFirstKillLike_RetHandler
{
    public static void Execute(object msg)
    {
        GC_BossFirstKillLike_Ret packet = msg as GC_BossFirstKillLike_Ret;
        if (packet == null)
        {
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_InitBossFirstKillLikeTimeOut);
    }
}
