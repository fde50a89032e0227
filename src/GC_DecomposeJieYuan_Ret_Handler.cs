using Garrevex;

/// <summary>
/// Jie yuan items were decomposed: removes them from the jie yuan bag, refreshes the red points and lets the decompose panel play its effect.
/// </summary>
public class GC_DecomposeJieYuan_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_DecomposeJieYuan_Ret packet = msg as GC_DecomposeJieYuan_Ret;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.JieYuanData.DeleteJieYuanUnit(packet.List);
        GameManager.gameManager.UpAndRedPointManager.CheckJieYuanRedPoint();
        CEventManager.Instance.FireEvent(EEventType.Event_JieYuanDecomposeSuccess);
    }
}
