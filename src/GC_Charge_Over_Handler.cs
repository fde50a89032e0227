using Games.LogicObj;
using Garrevex;

/// <summary>
/// A character's charge ended: it stops where the server put it and plays the end animation
/// AnimId.
/// </summary>
public class GC_Charge_Over_Handler
{
    public static void Execute(object msg)
    {
        GC_Charge_Over vMsg = msg as GC_Charge_Over;
        if (vMsg == null)
        {
            return;
        }

        Obj_Character character = Singleton<ObjManager>.Instance.FindObjCharacterInScene(vMsg.ObjId);
        if (character == null || character.IsDie())
        {
            return;
        }
        if (character.IsMoving)
        {
            character.StopMove();
        }
        if (vMsg.AnimId >= 0 && character.AnimLogic != null)
        {
            character.AnimLogic.Play(vMsg.AnimId);
        }
    }
}
