using System.Collections.Generic;
using Garrevex;

/// <summary>
/// 邮件数据同步
/// </summary>
public class GC_Sync_MailDataHandler
{
    public static void Execute(object msg)
    {
        GC_Sync_MailData vMsg = msg as GC_Sync_MailData;
        if (vMsg == null)
        {
            return;
        }
        List<WELTATROMailData> mails = GameManager.gameManager.PlayerDataPool.Mails;
        if (!vMsg.TypeSpecified || vMsg.Type == 0)
        {
            // Without a type the list is the whole mailbox, as in the login data.
            mails.Clear();
            mails.AddRange(vMsg.Mails);
        }
        else
        {
            // Otherwise each mail replaces the stored one with the same guid, or is added.
            for (int i = 0; i < vMsg.Mails.Count; i++)
            {
                WELTATROMailData mail = vMsg.Mails[i];
                int index = mails.FindIndex(m => m.MailGuid == mail.MailGuid);
                if (index >= 0)
                {
                    mails[index] = mail;
                }
                else
                {
                    mails.Add(mail);
                }
            }
        }
        // The chat bar's mail button scans this list for unread or unclaimed mail.
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshChatMailPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
