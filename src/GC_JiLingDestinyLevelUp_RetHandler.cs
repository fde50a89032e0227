using Garrevex;

/// <summary>
/// The TianMing (destiny) level-up asked by JilingTianMingUILogic went through: one level up.
/// </summary>
public class GC_JiLingDestinyLevelUp_RetHandler
{
    public static void Execute(object msg)
    {
        GC_JiLingDestinyLevelUp vMsg = msg as GC_JiLingDestinyLevelUp;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.JiLingData.DestinyLevel += 1;
        CEventManager.Instance.FireEvent(EEventType.Event_JLUpdateTianming);
        CEventManager.Instance.FireEvent(EEventType.Event_JLUpdateTianmingRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_JiLingRedPoint);
    }
}
