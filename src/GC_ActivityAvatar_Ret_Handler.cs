using Garrevex;

/// <summary>
/// Stores the activity avatar's level, experience and active avatar id, then refreshes the
/// activity screen's avatar red point.
/// </summary>
public class GC_ActivityAvatar_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_ActivityAvatar_Ret packet = msg as GC_ActivityAvatar_Ret;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.FillActivityAvatarData(packet);
        CEventManager.Instance.FireEvent(EEventType.Event_AfterAvatarLevelUp);
    }
}
