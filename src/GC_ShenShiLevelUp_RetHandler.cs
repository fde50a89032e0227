/*
 * Applies a confirmed ShenShi level-up by passing the entry id, new level, used points and the
 * ShenShi system id with its points to ShenShiData, then refreshes the panel and red point.
 */
using Garrevex;

/// <summary>
/// 神识升级返回
/// </summary>
public class GC_ShenShiLevelUp_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ShenShiLevelUp_Ret vMsg = msg as GC_ShenShiLevelUp_Ret;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.ShenShiData.LevelUpShenShi(vMsg.Id, vMsg.Level, vMsg.UsedPoint, vMsg.ShenShiSystemId, vMsg.ShenShiSystemPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_SwitchShenShiPanel);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenShiRedPoint);
    }
}
