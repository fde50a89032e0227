using Garrevex;

/// <summary>
/// 元神升级返回
/// </summary>
public class GC_YuanShenLevelUp_RetHandler
{
    public static void Execute(object msg)
    {
        GC_YuanShenLevelUp_Ret vMsg = msg as GC_YuanShenLevelUp_Ret;
        if (vMsg == null)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.YuanShenData.YuanShenLevel = vMsg.Level;
        playerData.YuanShenData.YuanShenExp = vMsg.Exp;
        // The shen shi free points depend on the yuan shen level and are not recomputed on their
        // own.
        playerData.ShenShiData.UpdateShenShiPoint();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateHuaShenInfo, false);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateExpLabel);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenShiRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
