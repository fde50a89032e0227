/*
 * Applies a server move order to a character. The target is snapped to terrain height before use.
 * If the character is not in the scene yet, the cached init data of a showing NPC is marked as
 * moving so the object starts moving once it is created. Bound children whose parent is present,
 * dead characters and flying other players are left alone. The main player is never driven by this
 * message.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Scene;
using Garrevex;
using UnityEngine;
/// <summary>
/// 移动处理
/// </summary>
public class GCMove
{
    public static void Execute(object msg)
    {
        GC_MOVE data = msg as GC_MOVE;

        if (data == null)
        {
            return;
        }

        // Y is set to 0 and then replaced with the terrain height at X/Z.
        Vector3 posTo = new Vector3(data.posx, 0, data.posz);
        //y设与底板高度相同
        posTo = ActiveScene.GetTerrainPosition(posTo);

        Obj_Character character = ObjManager.GetInstance().FindObjCharacterInScene(data.serverid);

        if (character == null)
        {
            // Without a live object, only the pending init data is updated, so creation will start
            // the move; if none exists the message is dropped.
            Obj_Init_Data initData = ObjManager.Instance.GetInitDataFromShowingNpc(data.serverid);
            if (initData != null)
            {
                initData.m_bIsMoving = true;
                initData.m_TargetMovePos = posTo;
            }
            return;
        }

        // A child bound to a parent that is present in the scene moves with the parent, so its own
        // move order is ignored.
        if (character.BindParent > 0)
        {
            if (ObjManager.Instance.FindObjCharacterInScene(character.BindParent) != null)
            {
                return;
            }
        }

        if (character.IsDie())
        {
            return;
        }

        //飞行的时候，不受移动包影响
        Obj_OtherPlayer otherPlayer = character as Obj_OtherPlayer;
        if (otherPlayer != null && otherPlayer.IsFlying)
        {
            return;
        }

        Vector3 posFrom = new Vector3(data.curx, 0, data.curz);
        posFrom = ActiveScene.GetTerrainPosition(posFrom);

        // In light state the character is teleported toward the target first, and the MoveTo below
        // still runs for non-main players.
        if (character.IsLightState)
        {
            character.BeginTeleMoveInLight(posTo);
        }

        character.IsMoveToNoFaceTo = false;

        // The main player's movement is never driven by this message.
        if (!(character is Obj_MainPlayer))
        {
            character.MoveTo(posTo, stopRange: data.stoprange);
        }
    }
}
