using Garrevex;

/// <summary>
/// 吃鸡缩圈：当前圈、下一圈和缩圈时间
/// </summary>
public class GC_UpdateChiJiSuoQuan_Handler
{
    public static void Execute(object msg)
    {
        GC_UpdateChiJiSuoQuan vMsg = msg as GC_UpdateChiJiSuoQuan;
        if (vMsg == null)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        if (vMsg.NowQuanIdSpecified)
        {
            playerData.ChiJiNowQuanId = vMsg.NowQuanId;
        }
        if (vMsg.NextQuanIdSpecified)
        {
            playerData.ChiJiNextQuanId = vMsg.NextQuanId;
        }
        if (vMsg.ServerTimeSpecified)
        {
            playerData.ChiJiQuanTime = vMsg.ServerTime;
        }
        // The safe-zone effect in the scene and the map's rings follow the new circle.
        GameManager.gameManager.ShowChiJiSceneEffect();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateChijiSuoQuan);
    }
}
