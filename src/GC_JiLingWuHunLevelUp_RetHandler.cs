using Garrevex;

/// <summary>
/// The WuHun level and its attribute rates (per 10000) after a level-up; JiLingTreeUILogic adds
/// them to the attribute totals.
/// </summary>
public class GC_JiLingWuHunLevelUp_RetHandler
{
    public static void Execute(object msg)
    {
        GC_JiLingWuHunLevelUp vMsg = msg as GC_JiLingWuHunLevelUp;
        if (vMsg == null || vMsg.WuHunJiLingData == null)
        {
            return;
        }

        JiLingData jiLingData = GameManager.gameManager.PlayerDataPool.JiLingData;
        jiLingData.WuHunLevel = vMsg.WuHunJiLingData.WuHunLevel;
        jiLingData.WuHunAttrList.Clear();
        jiLingData.WuHunAttrList.AddRange(vMsg.WuHunJiLingData.AttrRateList);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateJLAttrPer);
        CEventManager.Instance.FireEvent(EEventType.Event_JiLingRedPoint);
    }
}
