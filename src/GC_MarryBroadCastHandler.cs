using Games.LogicObj;
using Garrevex;

/// <summary>
/// 婚宴广播: two players married. When the main player is one of them, the partner's name and guid
/// go to PlayerData (the partner guid is what the marriage views read as married); other players
/// only hear the news.
/// </summary>
public class GC_MarryBroadCastHandler
{
    public static void Execute(object msg)
    {
        GC_MarryBroadCast packet = msg as GC_MarryBroadCast;
        if (packet == null)
        {
            return;
        }

        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer == null)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        // Each side's name is the one its partner sees: SenderPartnerName is the receiver's name.
        if (packet.lSenderGuid == mainPlayer.GUID)
        {
            playerData.PartnerGuid = packet.lRecGuid;
            playerData.PartnerName = packet.SenderPartnerName;
        }
        else if (packet.lRecGuid == mainPlayer.GUID)
        {
            playerData.PartnerGuid = packet.lSenderGuid;
            playerData.PartnerName = packet.RecPartnerName;
        }
        else
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_CloseMarryPlayer, true);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
