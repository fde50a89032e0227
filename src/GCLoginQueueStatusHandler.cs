/*
 * Shows the login queue position and an estimated wait in minutes by firing the message-box update
 * event with a formatted dictionary string.
 */
using Garrevex;

public class GCLoginQueueStatusHandler
{
    public static void Execute(object msg)
    {
        GC_LOGIN_QUEUE_STATUS loginRet = msg as GC_LOGIN_QUEUE_STATUS;

        if (loginRet == null)
        {
            return;
        }

        // 返回排队结果
        int nWaitMinute = (loginRet.index + 1) * loginRet.WaitSec / 60;

        // Integer division floors short waits to 0; for example, index 0 with WaitSec 30 gives
        // 30/60 = 0, which is shown as 1.
        nWaitMinute = (nWaitMinute > 0) ? nWaitMinute : 1;

        string syncInfo = StrDictionary.GetClientDictionaryString(30621, loginRet.index, nWaitMinute);

        CEventManager.Instance.FireEvent(EEventType.Event_Update_MsgBox_Info, syncInfo);
    }
}
