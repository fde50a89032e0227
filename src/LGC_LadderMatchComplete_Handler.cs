using Garrevex;

/// <summary>
/// 天梯匹配成功：对手信息
/// </summary>
public class LGC_LadderMatchComplete_Handler
{
    public static void Execute(object msg)
    {
        LGC_LadderMatchComplete vMsg = msg as LGC_LadderMatchComplete;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.FillLadderMatchData(vMsg);
        // The match panel stops its searching effect and shows the opponent.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateLadderTargetInfo);
    }
}
