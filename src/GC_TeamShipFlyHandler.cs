using Games.LogicObj;
using Garrevex;

/// <summary>
/// 战旗（队伍坐骑）起飞或降落
/// </summary>
public class GC_TeamShipFlyHandler
{
    public static void Execute(object msg)
    {
        GC_TeamShipFly vMsg = msg as GC_TeamShipFly;
        if (vMsg == null)
        {
            return;
        }
        Obj_OtherPlayer otherPlayer = ObjManager.Instance.FindObjCharacterInScene(vMsg.ObjId) as Obj_OtherPlayer;
        if (otherPlayer == null)
        {
            return;
        }
        // No position comes with it (unlike GC_GetOffTeamShipFly): the change happens in place.
        if (vMsg.Flying)
        {
            otherPlayer.GoToFlyIdle(otherPlayer.ObjTransform.position);
        }
        else
        {
            otherPlayer.GoToLand(otherPlayer.ObjTransform.position);
        }
    }
}
