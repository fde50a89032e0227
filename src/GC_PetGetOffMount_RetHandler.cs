using Garrevex;
using Games.LogicObj;

/// <summary>
/// The character ObjId got off its mount (mount id -1, as in the dismount request).
/// </summary>
public class GC_PetGetOffMount_RetHandler
{
    public static void Execute(object msg)
    {
        GC_PetGetOffMount_Ret vMsg = msg as GC_PetGetOffMount_Ret;
        if (vMsg == null)
        {
            return;
        }

        Obj_Character obj = Singleton<ObjManager>.Instance.FindObjCharacterInScene(vMsg.ObjId);
        if (obj == null)
        {
            return;
        }
        obj.RideOrUnMount(-1);
    }
}
