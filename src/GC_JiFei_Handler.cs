using Games.LogicObj;
using Games.Scene;
using Garrevex;
using UnityEngine;

/// <summary>
/// 击飞: a character is knocked into the air from where it stands. It stops moving and is put at
/// the server's start point; a player is flagged as knocked up, which stops the main player from
/// moving or using skills until GC_JiFei_End sets it down at the landing point.
/// </summary>
public class GC_JiFei_Handler
{
    public static void Execute(object msg)
    {
        GC_JiFei vMsg = msg as GC_JiFei;
        if (vMsg == null)
        {
            return;
        }
        Obj_Character character = Singleton<ObjManager>.Instance.FindObjCharacterInScene(vMsg.ObjId);
        if (character == null)
        {
            return;
        }
        character.StopMove();
        character.Position = ActiveScene.GetTerrainPosition(new Vector3(vMsg.CurPosX, 0f, vMsg.CurPosZ));
        character.FaceTo(new Vector3(vMsg.TarPosX, 0f, vMsg.TarPosZ));
        Obj_OtherPlayer player = character as Obj_OtherPlayer;
        if (player != null)
        {
            player.IsJiFei = true;
        }
    }
}
