/*
 * Fires Event_UpdateActivityMenu on a level-reward reply. The message's fields are not read.
 */
using Garrevex;

public class GC_LevelRewardRetHandler
{
    public static void Execute(object msg)
    {
        GC_LevelRewardRet serverMsg = msg as GC_LevelRewardRet;
        if (serverMsg == null)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityMenu);
    }
}
