using Garrevex;
using Games.LogicObj;

/// <summary>
/// The character ObjId got on mount CharMountId and moves at MoveSpeed.
/// </summary>
public class GC_PetRideMount_RetHandler
{
    public static void Execute(object msg)
    {
        GC_PetRideMount_Ret vMsg = msg as GC_PetRideMount_Ret;
        if (vMsg == null)
        {
            return;
        }

        Obj_Character obj = Singleton<ObjManager>.Instance.FindObjCharacterInScene(vMsg.ObjId);
        if (obj == null)
        {
            return;
        }
        obj.RideOrUnMount(vMsg.CharMountId);
        obj.OnMoveSpeedChange(vMsg.MoveSpeed);
    }
}
