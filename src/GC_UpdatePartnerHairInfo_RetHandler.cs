/*
 * Stores the partner's hair id and, when present, the hair color info in player data. No event is
 * fired.
 */
using Garrevex;

/// <summary>
/// 伴侣发型与发色更新
/// </summary>
public class GC_UpdatePartnerHairInfo_RetHandler
{
    public static void Execute(object msg)
    {
        GC_UpdatePartnerHairInfo_Ret vMsg = msg as GC_UpdatePartnerHairInfo_Ret;
        if (vMsg == null)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.PartnerHairId = vMsg.HairId;
        // Without color info, the previous value stays.
        if (vMsg.HairColorInfoSpecified)
        {
            playerData.PartnerHairInfo = vMsg.HairColorInfo;
        }
    }
}
