using Games.LogicObj;
using Garrevex;

/// <summary>
/// The owners of a group point changed: the point's owner list (which decides whether the main
/// player may still pick it up) takes the server's list.
/// </summary>
public class GC_GroupPointOwnerChangeHandler
{
    public static void Execute(object msg)
    {
        GC_GroupPointOwnerChange vMsg = msg as GC_GroupPointOwnerChange;
        if (vMsg == null)
        {
            return;
        }
        Obj_GroupPoint groupPoint = ObjManager.GetInstance().FindObjInScene(vMsg.ObjId) as Obj_GroupPoint;
        if (groupPoint == null)
        {
            return;
        }
        groupPoint.Owner.Clear();
        groupPoint.Owner.AddRange(vMsg.OwnerList);
    }
}
