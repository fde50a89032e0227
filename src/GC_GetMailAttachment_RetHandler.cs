using Garrevex;

/// <summary>
/// Reply to taking a mail's attachments: the mail comes back in its new state and replaces the
/// stored copy; the mail button's red dot is re-checked.
/// </summary>
public class GC_GetMailAttachment_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GetMailAttachment_Ret vMsg = msg as GC_GetMailAttachment_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Result != (int)OpResultType.OPRESULT_SUCC || vMsg.MailData == null)
        {
            return;
        }

        System.Collections.Generic.List<WELTATROMailData> mails = GameManager.gameManager.PlayerDataPool.Mails;
        for (int i = 0; i < mails.Count; i++)
        {
            if (mails[i].MailGuid == vMsg.MailData.MailGuid)
            {
                mails[i] = vMsg.MailData;
                break;
            }
        }
        CEventManager.Instance.FireEvent(EEventType.Event_SetMailPointActive);
    }
}
