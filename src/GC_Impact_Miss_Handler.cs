using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;

/// <summary>
/// An impact missed its target: a miss board rises over the target (IsMissLimit: the target is
/// immune to the control effect rather than dodging).
/// </summary>
public class GC_Impact_Miss_Handler
{
    public static void Execute(object msg)
    {
        GC_Impact_Miss vMsg = msg as GC_Impact_Miss;
        if (vMsg == null)
        {
            return;
        }
        Obj_Character target = Singleton<ObjManager>.Instance.FindObjCharacterInScene(vMsg.TargetId);
        if (target == null)
        {
            return;
        }
        GameDefine_Globe.DAMAGEBOARD_TYPE eType = vMsg.IsMissLimit
            ? GameDefine_Globe.DAMAGEBOARD_TYPE.TARGET_MISS_LIMIT
            : GameDefine_Globe.DAMAGEBOARD_TYPE.TARGET_MISS;
        target.ShowDamageBoard(eType, 0);
    }
}
