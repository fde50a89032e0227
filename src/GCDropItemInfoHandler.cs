using Games.LogicObj;
using Games.Scene;
using Garrevex;
using UnityEngine;

/// <summary>
/// A drop appears on the ground (server id objId): one sub item per dropped item id, each under
/// the drop's object with the item's drop model. The main player may pick it when it has no
/// owners or the player is one of them; a pickable drop goes on the pick list. The drop is kept
/// by the object manager under its server id, where GCDeleteObj finds it.
/// </summary>
public class GCDropItemInfoHandler
{
    public static void Execute(object msg)
    {
        GC_DROPITEM_INFO vMsg = msg as GC_DROPITEM_INFO;
        if (vMsg == null || vMsg.dropItemIds.Count == 0)
        {
            return;
        }

        ObjManager objManager = Singleton<ObjManager>.Instance;
        if (objManager.IsObjExist(vMsg.objId))
        {
            return;
        }

        GameObject go = new GameObject("DropItem_" + vMsg.objId);
        for (int i = 0; i < vMsg.dropItemIds.Count; i++)
        {
            int nItemId = vMsg.dropItemIds[i];
            GameObject sub = new GameObject(nItemId.ToString());
            sub.transform.SetParent(go.transform, false);
            Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
            if (item != null && !string.IsNullOrEmpty(item.DropModle))
            {
                ObjManager.ReloadModel(sub, item.DropModle, null, true, nItemId, null, null);
            }
        }

        Obj_DropItem dropItem = ObjFactory.Inst.CheckAndCreateObj<Obj_DropItem>(go);
        dropItem.ServerID = vMsg.objId;
        dropItem.Position = ActiveScene.GetTerrainPosition(new Vector3(vMsg.pos_x, 0f, vMsg.pos_z));
        dropItem.IsCanPick = IsMainPlayerOwner(vMsg);
        objManager.AddPoolObj(dropItem);
        dropItem.InitSubDropItems();
    }

    private static bool IsMainPlayerOwner(GC_DROPITEM_INFO vMsg)
    {
        if (vMsg.ownerGuid.Count == 0)
        {
            return true;
        }
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        return mainPlayer != null && vMsg.ownerGuid.Contains(mainPlayer.GUID);
    }
}
