using Garrevex;

/// <summary>
/// 神之井灵珠升级返回
/// </summary>
public class GC_RequrestShenZhiJingLevelUp_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_RequrestShenZhiJingLevelUp_Ret vMsg = msg as GC_RequrestShenZhiJingLevelUp_Ret;
        if (vMsg == null || vMsg.ShenZhiJingUnit == null)
        {
            return;
        }
        // The unit replaces the ball of the same id that GetBallUnitById returns to the panel.
        GameManager.gameManager.PlayerDataPool.YuanShenData.UpdateBallUnit(vMsg.ShenZhiJingUnit);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenZhiJingUnit);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
