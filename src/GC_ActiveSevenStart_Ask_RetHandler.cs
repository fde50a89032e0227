using Garrevex;

/// <summary>
/// 七星激活返回: the newly activated star replaces its entry in SevenStarData, and the seven star
/// panel, its buttons, tab red point and enter button refresh.
/// </summary>
public class GC_ActiveSevenStart_Ask_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ActiveSevenStart_Ask vMsg = msg as GC_ActiveSevenStart_Ask;
        if (vMsg == null || vMsg.NewLevelUpData == null)
        {
            return;
        }
        GameManager.gameManager.SevenStarData.UpdateSevenStarData(vMsg.NewLevelUpData);
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshSevenStarUI);
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshSevenStarBtnItem);
        CEventManager.Instance.FireEvent(EEventType.Event_SevenStarTabShowRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshSevenStarEnterBtn);
    }
}
