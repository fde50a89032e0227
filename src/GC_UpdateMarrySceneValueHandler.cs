using Garrevex;

/// <summary>
/// 婚礼场景：婚礼场景热度值
/// </summary>
public class GC_UpdateMarrySceneValueHandler
{
    public static void Execute(object msg)
    {
        GC_UpdateMarrySceneValue vMsg = msg as GC_UpdateMarrySceneValue;
        if (vMsg == null || !vMsg.ValueSpecified)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.MarrySceneValue = vMsg.Value;
        // The wedding scene's info panel (scene 116) redraws from PlayerData on this event.
        CEventManager.Instance.FireEvent(EEventType.Event_OpenMarrySceneUI);
    }
}
