using Garrevex;

/// <summary>
/// Removes old-god (gu shen) equipment from the gu shen bag and refreshes the gu shen red points.
/// </summary>
public class GC_DeleteOldGodItem_Handler
{
    public static void Execute(object msg)
    {
        GC_DeleteOldGodItem packet = msg as GC_DeleteOldGodItem;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.GuShenData.DeleteGuShenItem(packet.ItemGuid);
        GameManager.gameManager.UpAndRedPointManager.CheckGuShenRedPoint();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuShenTabRedPoint);
    }
}
