/*
 * Stores an unlocked LingBao unit in player data, then fires the unlock-success event with the
 * unit's id and a red-point refresh.
 */
using Garrevex;

/// <summary>
/// 灵宝解锁返回
/// </summary>
public class GC_UnlockLingBao_RetHandler
{
    public static void Execute(object msg)
    {
        GC_UnlockLingBao_Ret vMsg = msg as GC_UnlockLingBao_Ret;
        // A missing unit is dropped here, since its Id is read below.
        if (vMsg == null || vMsg.UnlockUnit == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.LingBaoData.UnLockLingBaoUnit(vMsg.UnlockUnit);
        CEventManager.Instance.FireEvent(EEventType.Event_LingBaoUnLockSuccess, vMsg.UnlockUnit.Id);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingBaoRedPoint);
    }
}
