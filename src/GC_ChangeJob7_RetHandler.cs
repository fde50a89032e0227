using Garrevex;

/// <summary>
/// Answers a seventh job change step (Type echoes the requested step): the job-change views and
/// the seventh job change red point redraw from the mission data the server updated.
/// </summary>
public class GC_ChangeJob7_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ChangeJob7_Ret packet = msg as GC_ChangeJob7_Ret;
        if (packet == null)
        {
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateChangeJob7RedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateChangeJob);
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }
}
