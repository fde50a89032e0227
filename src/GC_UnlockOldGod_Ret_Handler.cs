/*
 * Adds a newly unlocked GuShen unit to player data, then rechecks the GuShen red point and fires
 * two point-update events.
 */
using Garrevex;

/// <summary>
/// 古神解锁返回
/// </summary>
class GC_UnlockOldGod_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_UnlockOldGod_Ret vMsg = msg as GC_UnlockOldGod_Ret;
        if (vMsg == null || vMsg.GodUnit == null)
        {
            return;
        }
        // IsUnLockGuShenById answers from the unit list this adds to.
        GameManager.gameManager.PlayerDataPool.GuShenData.AddWELTATROGuShenUnit(vMsg.GodUnit);
        // Runs after the add, so the check reads data that already holds the new unit.
        GameManager.gameManager.UpAndRedPointManager.CheckGuShenRedPoint();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuShenPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuShenTabRedPoint);
    }
}
