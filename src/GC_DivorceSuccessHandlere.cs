using Games.LogicObj;
using Garrevex;

/// <summary>
/// A divorce went through. When the main player is one of the two, the partner data is cleared
/// (no partner guid, name, date, school), which the marriage views read as unmarried.
/// </summary>
public class GC_DivorceSuccessHandlere
{
    public static void Execute(object msg)
    {
        GC_DivorceSuccess packet = msg as GC_DivorceSuccess;
        if (packet == null)
        {
            return;
        }

        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer == null)
        {
            return;
        }
        if (packet.lSenderGuid != mainPlayer.GUID && packet.lRecGuid != mainPlayer.GUID)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.PartnerGuid = 0;
        playerData.PartnerName = string.Empty;
        playerData.PartnerDate = 0;
        playerData.PartnerMenPai = 0;
        playerData.PartnerKneadfaceData = null;
    }
}
