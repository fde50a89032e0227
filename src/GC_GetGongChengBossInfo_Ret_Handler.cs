using Garrevex;

/// <summary>
/// The siege boss's level and stats, asked for by QianFaMoKu when it opens; the panel fills its
/// stat rows from Event_UpdateQianFaBoss.
/// </summary>
public class GC_GetGongChengBossInfo_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_GetGongChengBossInfo_Ret vMsg = msg as GC_GetGongChengBossInfo_Ret;
        if (vMsg == null)
        {
            return;
        }

        CEventManager.Instance.FireEvent<GC_GetGongChengBossInfo_Ret>(EEventType.Event_UpdateQianFaBoss, vMsg);
    }
}
