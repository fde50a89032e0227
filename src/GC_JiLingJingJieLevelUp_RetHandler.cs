using Garrevex;

/// <summary>
/// The JingJie step-up asked by JiLingJingJieUI went through: one step up.
/// </summary>
public class GC_JiLingJingJieLevelUp_RetHandler
{
    public static void Execute(object msg)
    {
        GC_JiLingJingJieLevelUp vMsg = msg as GC_JiLingJingJieLevelUp;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.JiLingData.JingJieLevel += 1;
        CEventManager.Instance.FireEvent(EEventType.Event_JiLingJingJieLevelUpSuccess);
        CEventManager.Instance.FireEvent(EEventType.Event_JiLingRedPoint);
    }
}
