using Games.LogicObj;
using Garrevex;

/// <summary>
/// 增加Impact的执行次数: an impact of a skill took effect on its receiver again; the impact's effect
/// (Tab_Impact.EffectId) plays on the receiver when it may show effects.
/// </summary>
public class GC_Impact_Hit_Handler
{
    public static void Execute(object msg)
    {
        GC_Impact_Hit vMsg = msg as GC_Impact_Hit;
        if (vMsg == null)
        {
            return;
        }
        Tab_Impact impact = DataInstance<Tab_Impact>.Instance.GetDataById(vMsg.ImpactId);
        if (impact == null || impact.EffectId <= 0)
        {
            return;
        }
        Obj_Character receiver = Singleton<ObjManager>.Instance.FindObjCharacterInScene(vMsg.ReceiverId);
        if (receiver == null || !receiver.CanActiveEffect())
        {
            return;
        }
        receiver.PlayEffect(impact.EffectId);
    }
}
