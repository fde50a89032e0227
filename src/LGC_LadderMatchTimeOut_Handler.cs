using Garrevex;

/// <summary>
/// 天梯匹配超时
/// </summary>
public class LGC_LadderMatchTimeOut_Handler
{
    public static void Execute(object msg)
    {
        LGC_LadderMatchTimeOut vMsg = msg as LGC_LadderMatchTimeOut;
        if (vMsg == null)
        {
            return;
        }
        // The matching state ends, as on giving up, and the match panel puts its match button back.
        GameManager.gameManager.IsLadderMatch = false;
        CEventManager.Instance.FireEvent(EEventType.Event_LadderMatchTimeOut);
    }
}
