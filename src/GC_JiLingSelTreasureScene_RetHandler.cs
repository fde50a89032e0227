using Garrevex;

/// <summary>
/// The next JiLing treasure scene was chosen; JiLingMapTips shows it.
/// </summary>
public class GC_JiLingSelTreasureScene_RetHandler
{
    public static void Execute(object msg)
    {
        GC_JiLingSelTreasureScene vMsg = msg as GC_JiLingSelTreasureScene;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.JiLingData.NextTreasureSceneId = vMsg.NextTreasureSceneId;
        CEventManager.Instance.FireEvent(EEventType.Event_JiLingUpdateMapTips);
    }
}
