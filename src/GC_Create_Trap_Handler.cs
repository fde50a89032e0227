using Games.LogicObj;
using Games.Scene;
using Garrevex;
using UnityEngine;

/// <summary>
/// 创建陷阱: a trap (server id m_ServerObjId, owner m_OwnerId) appears on the ground at the given
/// place and facing, with its model (CharModel m_ModelId) and its idle effect. It is kept by the
/// object manager under its server id, where the trap trigger and delete messages find it.
/// </summary>
public class GC_Create_Trap_Handler
{
    public static void Execute(object msg)
    {
        GC_Create_Trap vMsg = msg as GC_Create_Trap;
        if (vMsg == null)
        {
            return;
        }

        ObjManager objManager = Singleton<ObjManager>.Instance;
        if (objManager.IsObjExist(vMsg.m_ServerObjId))
        {
            return;
        }

        GameObject go = new GameObject("Trap_" + vMsg.m_ServerObjId);
        Obj trap = ObjFactory.Inst.CheckAndCreateObj<Obj>(go);
        trap.ServerID = vMsg.m_ServerObjId;
        trap.Position = ActiveScene.GetTerrainPosition(new Vector3(vMsg.m_posX, 0f, vMsg.m_posZ));
        trap.Rotation = Utils.DirServerToClient(vMsg.m_FaceDir);
        objManager.AddPoolObj(trap);

        Tab_CharModel charModel = DataInstance<Tab_CharModel>.Instance.GetDataById(vMsg.m_ModelId);
        if (charModel != null)
        {
            ObjManager.ReloadModel(go, charModel.ResPath, trap, true, charModel.Id, null, null);
        }

        if (vMsg.m_StartEffectId > 0)
        {
            trap.PlayEffect(vMsg.m_StartEffectId);
        }
    }
}
