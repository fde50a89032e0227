/*
 * Rebuilds the two timed-box claimed flags from the server's reward list, stores them on
 * PlayerDataPool, then fires the refresh event.
 */
using Garrevex;

public class GCTimingBoxHandler
{
    public static void Execute(object msg)
    {
        GC_TimingBox gc_TimingBox = msg as GC_TimingBox;
        if (gc_TimingBox == null)
        {
            return;
        }
        bool isAreadyGetNightBox = false;
        bool isAreadyGetMondayBox = false;
        // Values other than 1 and 2 are ignored and duplicates change nothing; for example, [2, 7]
        // gives night false and Monday true, and an empty list clears both flags.
        for (int i = 0; i < gc_TimingBox.BoxRewList.Count; i++)
        {
            switch (gc_TimingBox.BoxRewList[i])
            {
                case 1:
                    isAreadyGetNightBox = true;
                    break;
                case 2:
                    isAreadyGetMondayBox = true;
                    break;
            }
        }
        GameManager.gameManager.PlayerDataPool.IsAreadyGetNightBox = isAreadyGetNightBox;
        GameManager.gameManager.PlayerDataPool.IsAreadyGetMondayBox = isAreadyGetMondayBox;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateDingShiBaoXiang);
    }
}
