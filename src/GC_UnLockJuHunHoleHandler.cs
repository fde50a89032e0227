/*
 * Passes the message's Normal and Core values to the JuHun data's UnLockHole, then fires the JuHun
 * red-point update event.
 */
using Garrevex;

/// <summary>
/// 聚魂孔解锁：普通孔数与核心孔
/// </summary>
public class GC_UnLockJuHunHoleHandler
{
    public static void Execute(object msg)
    {
        GC_UnLockJuHunHole vMsg = msg as GC_UnLockJuHunHole;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.JuHunData.UnLockHole(vMsg.Normal, vMsg.Core);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateJuHunRedPoint);
    }
}
