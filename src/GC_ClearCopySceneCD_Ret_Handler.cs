using Garrevex;

/// <summary>
/// A copy scene's entry cooldown was cleared: the enter panels drop their cooldown display.
/// </summary>
public class GC_ClearCopySceneCD_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_ClearCopySceneCD_Ret packet = msg as GC_ClearCopySceneCD_Ret;
        if (packet == null)
        {
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_ClearCopySceneCD);
    }
}
