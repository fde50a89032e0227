using Garrevex;

/// <summary>
/// A talent reached Level (unlocked when new) and Point talent points are left; TianFuUI redraws.
/// </summary>
public class GC_LevelUpTianFu_RetHandler
{
    public static void Execute(object msg)
    {
        GC_LevelUpTianFu_Ret vMsg = msg as GC_LevelUpTianFu_Ret;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.TianFuData.LevelUpTianFu(vMsg.Id, vMsg.Level, vMsg.Point);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_TianFuLevelUp, vMsg.Id);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTianFu);
    }
}
