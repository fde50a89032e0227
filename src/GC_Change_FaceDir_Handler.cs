using Games.LogicObj;
using Garrevex;

/// <summary>
/// The server turned a character: sets its facing from the server direction.
/// </summary>
public class GC_Change_FaceDir_Handler
{
    public static void Execute(object msg)
    {
        GC_ChangeFaceDir packet = msg as GC_ChangeFaceDir;
        if (packet == null)
        {
            return;
        }

        Obj_Character character = Singleton<ObjManager>.Instance.FindObjCharacterInScene(packet.ObjId);
        if (character == null || character.ObjTransform == null)
        {
            return;
        }
        character.ObjTransform.rotation = Utils.DirServerToClient(packet.faceDir);
    }
}
