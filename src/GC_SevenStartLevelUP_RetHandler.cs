using Garrevex;

/// <summary>
/// 七星激活/升级返回
/// </summary>
public class GC_SevenStartLevelUP_RetHandler
{
    public static void Execute(object msg)
    {
        GC_SevenStartLevelUP vMsg = msg as GC_SevenStartLevelUP;
        if (vMsg == null || !vMsg.LevelUpDataSpecified)
        {
            return;
        }
        // The entry replaces the star of the same Id that GetSevenDatabyId returns.
        GameManager.gameManager.SevenStarData.UpdateSevenStarData(vMsg.LevelUpData);
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshSevenStarUI);
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshSevenStarBtnItem);
        CEventManager.Instance.FireEvent(EEventType.Event_SevenStarTabShowRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshSevenStarEnterBtn);
    }
}
