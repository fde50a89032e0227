/*
 * Pushes new king data to the scene NPC found by the server's object id.
 */
using Garrevex;
using UnityEngine;
using Games.LogicObj;

public class GC_UpdateKingNpcHandler
{
    public static void Execute(object msg)
    {
        GC_UpdateKingNpc vMsg = msg as GC_UpdateKingNpc;
        if (vMsg == null)
        {
            return;
        }

        //发送给界面显示
        Obj_Character tempCharacter = Singleton<ObjManager>.GetInstance().FindObjCharacterInScene(vMsg.ObjId);
        // Nothing happens when the object is not in the scene, or when it is a character other
        // than an NPC.
        if (tempCharacter == null)
        {
            return;
        }

        if (tempCharacter is Obj_NPC)
        {
            (tempCharacter as Obj_NPC).UpdateKingData(vMsg.KingData);
        }
    }
}
