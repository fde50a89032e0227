/*
 * Stores the session and sets IsLogin for every login reply, then opens an OK box for result 5 or
 * 9 whose callback resets the network; other results show nothing.
 */
using Garrevex;
using Games.GlobeDefine;

public class GCLoginRetHandler
{
    public static void Execute(object msg)
    {
        GC_LOGIN_RET loginRet = msg as GC_LOGIN_RET;

        if (loginRet == null)
        {
            return;
        }

        // store the session
        NetworkSystem.Instance.Session = loginRet.session;
        NetworkSystem.Instance.IsLogin = true;

        if (loginRet.result == 5)
        {
            string closeInfo = StrDictionary.GetClientDictionaryString(30620);
            string title = StrDictionary.GetClientDictionaryString(11153);
            MessageBoxLogic.OpenOKBox(closeInfo, null, CloseMsgBox, NGUIText.Alignment.Center, title);
        }
        else if (loginRet.result == 9)
        {
            // 返回排队结果
            int nWaitMinute = loginRet.WaitSec * (loginRet.QueuePos + 1) / 60;

			// The wait is WaitSec for each position up to and including QueuePos, floored to
			// minutes and at least 1: WaitSec 45 at QueuePos 3 gives 45*4/60 = 3.
			string connectQueue = StrDictionary.GetClientDictionaryString(30621, loginRet.QueuePos,(nWaitMinute > 0) ? nWaitMinute : 1);
            string title = StrDictionary.GetClientDictionaryString(11153);
            MessageBoxLogic.OpenOKBox(connectQueue, null, CloseMsgBox, NGUIText.Alignment.Center, title);
        }
    }

    public static void CloseMsgBox()
    {
        NetworkSystem.Instance.Reset(true);
    }
}
