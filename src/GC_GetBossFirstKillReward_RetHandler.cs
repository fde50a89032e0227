using Garrevex;

/// <summary>
/// Reply to claiming a boss first-kill reward (BossFirstKillPanel); the claimed state arrives with
/// the boss data, and the panel redraws on success.
/// </summary>
public class GC_GetBossFirstKillReward_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GetBossFirstKillReward_Ret vMsg = msg as GC_GetBossFirstKillReward_Ret;
        if (vMsg == null)
        {
            return;
        }

        // 0 the claim failed, 1 it succeeded.
        if (vMsg.RetType != 1)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBossFirstKill);
    }
}
