using Garrevex;

/// <summary>
/// 吃鸡开始倒计时: the fight starts Time seconds from now. The start goes where the copy scene
/// start is kept (auto combat waits for it), and the scene countdown opens.
/// </summary>
public class GC_ChiJiStartCountDown_Handler
{
    public static void Execute(object msg)
    {
        GC_ChiJiStartcountDown vMsg = msg as GC_ChiJiStartcountDown;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Time > 0)
        {
            GameManager.gameManager.CopySceneStartTime = ServerTimeHelper.CurServerTime + vMsg.Time * 1000L;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_CsCountDownOpen);
    }
}
