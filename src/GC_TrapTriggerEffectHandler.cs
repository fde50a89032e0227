/*
 * Finds the trap by object id, stops its start effect, plays its end effect, and can hide its
 * child named Model; each step runs only when its field is sent.
 */
using Games.LogicObj;
using Garrevex;
using UnityEngine;

/// <summary>
/// 陷阱触发：切换陷阱上的特效，可隐藏其模型
/// </summary>
public class GC_TrapTriggerEffectHandler
{
    public static void Execute(object msg)
    {
        GC_TrapTriggerEffect vMsg = msg as GC_TrapTriggerEffect;
        if (vMsg == null || !vMsg.TrapObjIdSpecified)
        {
            return;
        }
        Obj trap = ObjManager.Instance.FindObjInScene(vMsg.TrapObjId);
        if (trap == null)
        {
            return;
        }
        // Ids of zero or below count as no effect, so nothing is stopped.
        if (vMsg.StartEffectIdSpecified && vMsg.StartEffectId > 0)
        {
            // The trap's idle effect makes way for the triggered one.
            trap.StopEffect(vMsg.StartEffectId, true);
        }
        if (vMsg.EndEffectIdSpecified && vMsg.EndEffectId > 0)
        {
            trap.PlayEffect(vMsg.EndEffectId, null, null, null);
        }
        if (vMsg.IsHideModelSpecified && vMsg.IsHideModel)
        {
            // Find looks only at direct children by this name; a trap without one keeps its model
            // shown.
            Transform model = trap.ObjTransform.Find("Model");
            if (model != null)
            {
                model.gameObject.SetActive(false);
            }
        }
    }
}
