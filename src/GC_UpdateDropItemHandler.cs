using Games.LogicObj;
using Garrevex;

/// <summary>
/// 更新掉落物：可拾取者与已被拾取的格子
/// </summary>
public class GC_UpdateDropItemHandler
{
    public static void Execute(object msg)
    {
        GC_UpdateDropItem vMsg = msg as GC_UpdateDropItem;
        if (vMsg == null)
        {
            return;
        }
        Obj_DropItem dropItem = ObjManager.Instance.FindObjInScene(vMsg.objId) as Obj_DropItem;
        if (dropItem == null)
        {
            return;
        }
        // The owner list and the removed positions are applied by the drop object itself, which
        // hides each picked sub item (flying it to the bag when pickupGuid is the main player).
        dropItem.UpdateDropItem(vMsg.ownerList, vMsg.delIndexs, vMsg.pickupGuidSpecified ? vMsg.pickupGuid : -1);
        // Its pickable state may have changed with the owner list.
        if (dropItem.IsCanPick)
        {
            DropItemManager.Instance.AddDropItemCanPickup(dropItem);
        }
        else
        {
            DropItemManager.Instance.RemoveDropItem(dropItem.ServerID);
        }
    }
}
