/*
 * Sets an NPC's start animation by ObjId, either on the live NPC in the scene or on the init data
 * held for a showing NPC.
 */
using Garrevex;
using Games.LogicObj;
using Games.GlobeDefine;

public class GC_MonsterPlayAnimaHandler
{
    public static void Execute(object msg)
    {
        GC_MonsterPlayAnima an = msg as GC_MonsterPlayAnima;
        if (an == null)
        {
            return;
        }

        // A character that is not an Obj_NPC also yields null here and takes the init-data path;
        // if no init data exists either, nothing happens.
        Obj_NPC npc = ObjManager.Instance.FindObjCharacterInScene(an.ObjId) as Obj_NPC;
        if (npc == null)
        {
            Obj_Init_Data objInit = ObjManager.Instance.GetInitDataFromShowingNpc(an.ObjId);
            if (objInit != null)
                objInit.StartAnimaId = an.AnimaId;
        }
        else
        {
            npc.StartAnimaId = an.AnimaId;
            // An AnimaId of 0 or less returns the NPC to the normal state with animation -1.
            if (npc.StartAnimaId > 0)
                npc.SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_OTHER, an.AnimaId, true);
            else
                npc.SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR, -1, true);
        }

    }
}
