using Garrevex;

/// <summary>
/// A new mail arrived: the chat bar's mail button and the red points check the mailbox again.
/// </summary>
public class GC_NewMailNotifyHandler
{
    public static void Execute(object msg)
    {
        GC_NewMailNotify vMsg = msg as GC_NewMailNotify;
        if (vMsg == null)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_SetMailPointActive);
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshChatMailPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
