/*
 * Shows the server's alert text as a tip; if the content is not marked as specified, nothing is
 * shown.
 */
using Garrevex;

/// <summary>
/// 服务器下发的警示提示
/// </summary>
public class GC_ShowAlertTip_Handler
{
    public static void Execute(object msg)
    {
        GC_ShowAlertTip vMsg = msg as GC_ShowAlertTip;
        if (vMsg == null || !vMsg.contentSpecified)
        {
            return;
        }
        MessageTipManager.ShowTips(vMsg.content);
    }
}
