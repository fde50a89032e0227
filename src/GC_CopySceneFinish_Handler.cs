using Garrevex;

/// <summary>
/// The copy scene's goal is done: tells the views that follow the scene (the mini map puts its normal state back).
/// </summary>
public class GC_CopySceneFinish_Handler
{
    public static void Execute(object msg)
    {
        GC_CopySceneFinish packet = msg as GC_CopySceneFinish;
        if (packet == null)
        {
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_CopySceneFinish);
    }
}
