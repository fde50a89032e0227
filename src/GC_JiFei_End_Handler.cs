using Games.LogicObj;
using Games.Scene;
using Garrevex;
using UnityEngine;

/// <summary>
/// 击飞结束: the knocked-up character lands at the server's point and may move again.
/// </summary>
public class GC_JiFei_End_Handler
{
    public static void Execute(object msg)
    {
        GC_JiFei_End vMsg = msg as GC_JiFei_End;
        if (vMsg == null)
        {
            return;
        }
        Obj_Character character = Singleton<ObjManager>.Instance.FindObjCharacterInScene(vMsg.ObjId);
        if (character == null)
        {
            return;
        }
        character.Position = ActiveScene.GetTerrainPosition(new Vector3(vMsg.CurPosX, 0f, vMsg.CurPosZ));
        Obj_OtherPlayer player = character as Obj_OtherPlayer;
        if (player != null)
        {
            player.IsJiFei = false;
        }
    }
}
