/*
 * Records the god the server accepted with SetZhuZhanGuShenId, then recomputes the GuShen red
 * point before firing the point and tab events, so listeners read the updated state.
 */
using Garrevex;

/// <summary>
/// 选择古神返回
/// </summary>
class GC_SelectOldGod_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_SelectOldGod_Ret vMsg = msg as GC_SelectOldGod_Ret;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.GuShenData.SetZhuZhanGuShenId(vMsg.GodId);
        GameManager.gameManager.UpAndRedPointManager.CheckGuShenRedPoint();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuShenPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuShenTabRedPoint);
    }
}
