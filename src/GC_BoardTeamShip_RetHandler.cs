using Games.LogicObj;
using Garrevex;

/// <summary>
/// The main player's team ship state (each member optional): the ship id and whether the player
/// is on it go to the team manager, which IsInTeamShip and the move and attack locks read.
/// </summary>
public class GC_BoardTeamShip_RetHandler
{
    public static void Execute(object msg)
    {
        GC_BoardTeamShip_Ret vMsg = msg as GC_BoardTeamShip_Ret;
        if (vMsg == null)
        {
            return;
        }

        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (vMsg.TeamShipIdSpecified && mainPlayer != null)
        {
            mainPlayer.TeamShipId = vMsg.TeamShipId;
        }
        if (vMsg.InTeamShipSpecified)
        {
            GameManager.gameManager.TeamManager.InTeamShip = vMsg.InTeamShip;
        }

        // A member who was put on the ship by the leader stops its own movement: the ship carries it.
        if (vMsg.LeaderSendSpecified && vMsg.LeaderSend && mainPlayer != null && mainPlayer.IsInTeamShipCanNotMove() && mainPlayer.IsMoving)
        {
            mainPlayer.StopMove();
        }
    }
}
