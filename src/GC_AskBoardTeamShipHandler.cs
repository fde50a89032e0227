using Games.LogicObj;
using Garrevex;

/// <summary>
/// The team leader (LeaderObjId) asks the members to board the team ship TeamShipId. With
/// auto-accept (sent by the leader, or the player's own setting) the answer goes back at once;
/// otherwise the player answers in a box. The answer is CG_BoardTeamShip_Ask.Result.
/// </summary>
public class GC_AskBoardTeamShipHandler
{
    public static void Execute(object msg)
    {
        GC_AskBoardTeamShip vMsg = msg as GC_AskBoardTeamShip;
        if (vMsg == null)
        {
            return;
        }

        if ((vMsg.IsAutoAcceptSpecified && vMsg.IsAutoAccept) || PlayerPreferenceData.AutoAcceptTeamShip)
        {
            SendAnswer(true);
            return;
        }

        string strLeaderName = string.Empty;
        Obj_Character leader = Singleton<ObjManager>.Instance.FindObjCharacterInScene(vMsg.LeaderObjId);
        if (leader != null && leader.BaseAttr != null)
        {
            strLeaderName = leader.BaseAttr.RoleName;
        }
        MessageBoxLogic.OpenOKCancelBox(strLeaderName, null, AgreeBoard, RefuseBoard);
    }

    private static void AgreeBoard()
    {
        SendAnswer(true);
    }

    private static void RefuseBoard()
    {
        SendAnswer(false);
    }

    private static void SendAnswer(bool bAgree)
    {
        CG_BoardTeamShip_Ask vNetMsg = new CG_BoardTeamShip_Ask();
        vNetMsg.Result = bAgree;
        NetworkSystem.Instance.SendMessage(vNetMsg);
    }
}
