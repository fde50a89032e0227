using Games.LogicObj;
using Garrevex;

/// <summary>
/// A monster drops its loot: the drop effect plays on it.
/// </summary>
public class GC_PlayDropEffHandler
{
    public static void Execute(object msg)
    {
        GC_PlayDropEff vMsg = msg as GC_PlayDropEff;
        if (vMsg == null || vMsg.EffId <= 0)
        {
            return;
        }
        Obj obj = Singleton<ObjManager>.Instance.FindObjInScene(vMsg.MonObjId);
        if (obj == null)
        {
            return;
        }
        obj.PlayEffect(vMsg.EffId);
    }
}
