using Garrevex;

/// <summary>
/// Answers a click on an equipment link in chat: caches the linked equipment under its guid (so a
/// second click needs no request) and opens its tip beside the clicked line, as another player's
/// equipment.
/// </summary>
public class GC_ChatClickUrl_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ChatClickUrl_Ret packet = msg as GC_ChatClickUrl_Ret;
        if (packet == null)
        {
            return;
        }

        if ((EChatUrlType)packet.Type != EChatUrlType.EQUIP || packet.Equip == null || packet.Equip.Equip == null)
        {
            return;
        }

        ShowItem showItem = new ShowItem(packet.Equip);
        GameManager.gameManager.ChatManager.AddChatShowEquip(packet.Guid, showItem);
        GameManager.gameManager.OtherPlayerData.IsOtherTips = true;
        Singleton<TipsManager>.Instance.ShowCommonEquipTips(GameManager.gameManager.PlayerDataPool.ChatUrlPosition, true, null, false, false, null, true, showItem);
    }
}
