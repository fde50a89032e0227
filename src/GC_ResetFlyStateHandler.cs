/*
 * Sets another player's flight state from the server, sending them to fly-idle or landing at the
 * given position and then applying the server facing; the message is ignored if the object is not
 * an Obj_OtherPlayer in the scene.
 */
using Games.LogicObj;
using Garrevex;

internal class GC_ResetFlyStateHandler
{
    public static void Execute(object msg)
    {
        GC_ResetFlyState data = msg as GC_ResetFlyState;

        if (data == null)
        {
            return;
        }

        Obj_OtherPlayer otherPlayer = ObjManager.Instance.FindObjCharacterInScene(data.ObjId) as Obj_OtherPlayer;
        if (otherPlayer == null)
        {
            return;
        }

        if (data.IsFlying)
        {
            otherPlayer.GoToFlyIdle(new UnityEngine.Vector3(data.PosX, data.PosY, data.PosZ));
        }
        else
        {
            otherPlayer.GoToLand(new UnityEngine.Vector3(data.PosX, data.PosY, data.PosZ));
        }

        // Facing is applied after the fly or land call, whichever branch ran.
        otherPlayer.ObjTransform.rotation = Utils.DirServerToClient(data.FaceDir);
    }
}
