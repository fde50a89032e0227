using Garrevex;

/// <summary>
/// 婚礼场景：喜糖发放时间
/// </summary>
public class GC_UpdateMarryXiTangTimeHandler
{
    public static void Execute(object msg)
    {
        GC_UpdateMarryXiTangTime vMsg = msg as GC_UpdateMarryXiTangTime;
        if (vMsg == null || !vMsg.ValueSpecified)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.MarryXiTangTime = vMsg.Value;
        // The wedding scene's info panel (scene 116) redraws from PlayerData on this event.
        CEventManager.Instance.FireEvent(EEventType.Event_OpenMarrySceneUI);
    }
}
