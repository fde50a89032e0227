using Games.LogicObj;
using Games.Scene;
using Garrevex;
using UnityEngine;

/// <summary>
/// 服务器校正对象位置
/// </summary>
public class GC_SYNC_POS_Handler
{
    public static void Execute(object msg)
    {
        GC_SYNC_POS data = msg as GC_SYNC_POS;
        if (data == null)
        {
            return;
        }

        Vector3 syncPos = new Vector3(data.posX, 0, data.posZ);
        syncPos = ActiveScene.GetTerrainPosition(syncPos);

        Obj_Character character = ObjManager.GetInstance().FindObjCharacterInScene(data.serverId);
        if (character == null)
        {
            // Not created yet: the position is kept in its pending init data, as GCStop does.
            Obj_Init_Data initData = ObjManager.Instance.GetInitDataFromShowingNpc(data.serverId);
            if (initData != null)
            {
                initData.m_fX = syncPos.x;
                initData.m_fY = syncPos.y;
                initData.m_fZ = syncPos.z;
            }
            return;
        }

        // Objects bound to a parent follow it, and flying players keep their own height.
        if (character.BindParent > 0 && ObjManager.Instance.FindObjCharacterInScene(character.BindParent) != null)
        {
            return;
        }
        Obj_OtherPlayer otherPlayer = character as Obj_OtherPlayer;
        if (otherPlayer != null && otherPlayer.IsFlying)
        {
            character.Position = new Vector3(syncPos.x, character.Position.y, syncPos.z);
            return;
        }
        character.Position = syncPos;
    }
}
