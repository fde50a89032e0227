/*
 * Applies the server's team-ship choice by storing it as selected, then refreshes the matching
 * fitting node and the whole fitting view.
 */
using Garrevex;

/// <summary>
/// 选择战旗（队伍坐骑）返回
/// </summary>
public class GC_SelectTeamShip_RetHandler
{
    public static void Execute(object msg)
    {
        GC_SelectTeamShip_Ret vMsg = msg as GC_SelectTeamShip_Ret;
        // Without an id there is nothing to select, so the stored choice stays as it was.
        if (vMsg == null || !vMsg.TeamShipIdSpecified)
        {
            return;
        }
        // TeamShipData.SelectedId is what the fitting list shows as equipped.
        GameManager.gameManager.PlayerDataPool.TeamShipData.SetSelectedIndex(vMsg.TeamShipId);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateFittingNode, (int)EFittingType.TeamShip, vMsg.TeamShipId);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateFittingView);
    }
}
