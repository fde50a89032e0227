using Garrevex;

/// <summary>
/// 婚礼场景：拜堂状态
/// </summary>
public class GC_UpdateMarryBaiTangHandler
{
    public static void Execute(object msg)
    {
        GC_UpdateMarryBaiTang vMsg = msg as GC_UpdateMarryBaiTang;
        if (vMsg == null || !vMsg.ValueSpecified)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.MarryBaiTang = vMsg.Value;
        // The wedding scene's info panel (scene 116) redraws from PlayerData on this event.
        CEventManager.Instance.FireEvent(EEventType.Event_OpenMarrySceneUI);
    }
}
