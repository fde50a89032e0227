using Garrevex;

/// <summary>
/// 结婚成功: the partner's name, guid, school, face and hair go to PlayerData, where the marriage
/// panel (MarryFriendUI) reads them; lParam is the wedding date, which the panel shows as PartnerDate.
/// The proposal picker closes.
/// </summary>
public class GC_MarrySuccessHandler
{
    public static void Execute(object msg)
    {
        GC_MarrySuccess packet = msg as GC_MarrySuccess;
        if (packet == null)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.PartnerName = packet.PartnerName;
        playerData.PartnerGuid = packet.PartnerGuid;
        playerData.PartnerMenPai = packet.PartnerMenPai;
        playerData.PartnerKneadfaceData = packet.PartnerKneadfaceData;
        playerData.PartnerHairId = packet.PartnerHair;
        playerData.PartnerDate = packet.lParam;
        playerData.MemMarryType = -1;
        CEventManager.Instance.FireEvent(EEventType.Event_CloseMarryPlayer, true);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
