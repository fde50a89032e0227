using Garrevex;

/// <summary>
/// 婚礼信息: the two newlyweds, the wedding id and the guest limit of the wedding the player is in.
/// PlayerData keeps them (the wedding scene's chat and menu read HunLiId against MyHunLiId) and the
/// wedding scene views redraw.
/// </summary>
public class GC_HunLiInfoHandler
{
    public static void Execute(object msg)
    {
        GC_HunLiInfo vMsg = msg as GC_HunLiInfo;
        if (vMsg == null)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        if (vMsg.XinRen_1 != null)
        {
            playerData.XinRen_1 = vMsg.XinRen_1;
        }
        if (vMsg.XinRen_2 != null)
        {
            playerData.XinRen_2 = vMsg.XinRen_2;
        }
        playerData.HunLiId = vMsg.HunLiId;
        playerData.HunLiPeopleMaxNum = vMsg.MaxNum;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMarryScene);
        CEventManager.Instance.FireEvent(EEventType.Event_OpenMarrySceneUI);
    }
}
