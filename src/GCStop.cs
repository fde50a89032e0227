/*
 * Applies a server stop order. The stop point is snapped to terrain, and a character not yet in
 * the scene has its pending init data made stationary at that point. Live characters are skipped
 * in the same cases as GCMove. A moving non-main character is then placed at the stop X/Z and
 * stopped.
 */
using Games.LogicObj;
using Games.Scene;
using Garrevex;
using UnityEngine;

public class GCStop
{
    public static void Execute(object msg)
    {
        GC_STOP data = msg as GC_STOP;

        if (data == null)
        {
            return;
        }

        Vector3 stopPos = new Vector3(data.posx, 0, data.posz);
        //y设与底板高度相同
        stopPos = ActiveScene.GetTerrainPosition(stopPos);

        Obj_Character character = ObjManager.GetInstance().FindObjCharacterInScene(data.serverid);

        if (character == null)
        {
            // The pending init data takes the terrain-snapped point, including its height, so the
            // object is created standing there.
            Obj_Init_Data initData = ObjManager.Instance.GetInitDataFromShowingNpc(data.serverid);
            if (initData != null)
            {
                initData.m_bIsMoving = false;
                initData.m_fX = stopPos.x;
                initData.m_fY = stopPos.y;
                initData.m_fZ = stopPos.z;
            }
            return;
        }

        // Bound children whose parent is in the scene follow the parent and ignore their own stop.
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

        float range = MyUtility.GetDistance2D(stopPos, character.ObjTransform.position);

        // Only a character that is still moving and is not the main player is corrected; its
        // current Y is kept, and only X/Z come from the message.
        if (character.IsMoving && (character as Obj_MainPlayer) == null)
        {
            character.Position = new Vector3(stopPos.x, character.Position.y, stopPos.z);
            character.StopMove();
        }
    }
}
