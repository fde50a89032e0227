using Games.LogicObj;
using Games.Scene;
using Garrevex;
using UnityEngine;

/// <summary>
/// 普通礼花: a firework (effect FireworkId) goes off on its target (targetId) when it is in the
/// scene, otherwise on the ground at the given position.
/// </summary>
public class GC_Firework_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_FireWork_Ret vMsg = msg as GC_FireWork_Ret;
        if (vMsg == null || vMsg.FireworkId <= 0)
        {
            return;
        }

        Obj target = Singleton<ObjManager>.Instance.FindObjInScene(vMsg.targetId);
        if (target != null)
        {
            target.PlayEffect(vMsg.FireworkId);
            return;
        }

        GameObject effectObj = Singleton<EffectManager>.Instance.CreateEffect(vMsg.FireworkId, null);
        if (effectObj != null)
        {
            effectObj.transform.position = ActiveScene.GetTerrainPosition(new Vector3(vMsg.m_posx, 0f, vMsg.m_posz));
        }
    }
}
