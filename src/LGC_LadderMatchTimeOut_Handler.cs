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
        // The match panel puts its match button back.
        CEventManager.Instance.FireEvent(EEventType.Event_LadderMatchTimeOut);
    }
}
