/*
 * Rebuilds XingyunData from a full XingYun user data reply through InitXingYunData, then fires the
 * data, mission and red point events; a reply without the user data is ignored.
 */
using Garrevex;

/// <summary>
/// 星运（占卜）全部数据
/// </summary>
public class GC_XingYunUserData_RetHandler
{
    public static void Execute(object msg)
    {
        GC_XingYunUserData_Ret vMsg = msg as GC_XingYunUserData_Ret;
        if (vMsg == null || !vMsg.XingYunUserDataSpecified)
        {
            return;
        }
        // Same entry point as the login data.
        GameManager.gameManager.PlayerDataPool.XingyunData.InitXingYunData(vMsg.XingYunUserData);
        CEventManager.Instance.FireEvent(EEventType.Event_XingYunExtraData);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateQiYuanMission);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateQiYuanRedPoint);
    }
}
