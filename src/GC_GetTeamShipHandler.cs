using System.Collections.Generic;
using Garrevex;

/// <summary>
/// 获得战旗（队伍坐骑）: the ship with its expiry time joins the owned ships in TeamShipData, and
/// the fitting room redraws.
/// </summary>
public class GC_GetTeamShipHandler
{
    public static void Execute(object msg)
    {
        GC_GetTeamShip vMsg = msg as GC_GetTeamShip;
        if (vMsg == null || vMsg.TeamShipData == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.TeamShipData.AddData(new List<WELTATROTeamShipUnit> { vMsg.TeamShipData });
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateFittingNode, (int)EFittingType.TeamShip, vMsg.TeamShipData.TeamShipId);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateFittingView);
    }
}
