using Garrevex;

/// <summary>
/// Answers a click on the equipment of a system notice link: as for a chat equipment link,
/// the equipment is cached under its guid (a second click needs no request) and its tip opens
/// beside the clicked line as another player's equipment.
/// </summary>
public class GC_LookNoticeEquip_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_LookNoticeEquip_Ret packet = msg as GC_LookNoticeEquip_Ret;
        if (packet == null || packet.Equip == null || packet.Equip.Equip == null)
        {
            return;
        }

        ShowItem showItem = new ShowItem(packet.Equip);
        GameManager.gameManager.ChatManager.AddChatShowEquip((ulong)packet.Equip.Equip.ItemGuid, showItem);
        GameManager.gameManager.OtherPlayerData.IsOtherTips = true;
        Singleton<TipsManager>.Instance.ShowCommonEquipTips(GameManager.gameManager.PlayerDataPool.ChatUrlPosition, true, null, false, false, null, true, showItem);
    }
}
