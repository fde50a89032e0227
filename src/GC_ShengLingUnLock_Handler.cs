/*
 * Adds a newly unlocked ShengLing unit to PetData through AddShengLing rather than updating an
 * existing one, then refreshes the panel and red point.
 */
using Garrevex;

/// <summary>
/// 圣灵（封印）解锁
/// </summary>
public class GC_ShengLingUnLock_Handler
{
    public static void Execute(object msg)
    {
        GC_ShengLingUnLock vMsg = msg as GC_ShengLingUnLock;
        if (vMsg == null || vMsg.Unit == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.PetData.AddShengLing(vMsg.Unit);
        CEventManager.Instance.FireEvent(EEventType.Event_ShowShengLingPanel);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShengLingRedPoint);
    }
}
