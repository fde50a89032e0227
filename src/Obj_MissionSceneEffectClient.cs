/*
 * Places a scene effect for a mission event and plays or stops it. Init looks up a mission scene
 * effect row by ID, then the effect row it names, and only then changes the scene object. Play and
 * Stop act on the effect ID saved by Init, so Init has to run first.
 */
using UnityEngine;
using Games.LogicObj;
using Garrevex;

/// <summary>
/// 事件场景的表现用物件，用于角色同步场景特效或视角变动等事件变化
/// </summary>
public class Obj_MissionSceneEffectClient : Obj
{
    private int m_EffectId;
    public int EffectId { get
        {
            return m_EffectId;
        }
    }

    /// <summary>
    /// Returns false if either table row is missing. In that case nothing has been moved, although
    /// m_EffectId may already hold the first row's value. On success it adds an "EffectPoint" child
    /// if none exists, moves the object to the row's position, attaches EffectLogic and calls
    /// InitEffect.
    /// </summary>
    public bool Init(int nMissionSceneEffectId)
    {
        if (null == ObjTransform)
        {
            m_ObjTransform = this.gameObject.transform;
        }

        Tab_MissionSceneEffect pMissionSceneEffectDefine = DataInstance<Tab_MissionSceneEffect>.Instance.GetDataById(nMissionSceneEffectId);

     
        if (null == pMissionSceneEffectDefine)
        {
            return false;
        }

        m_EffectId = pMissionSceneEffectDefine.EffectId;

        Tab_Effect effectDefine = DataInstance<Tab_Effect>.Instance.GetDataById(m_EffectId);

        if (null == effectDefine)
        {
            return false;
        }

        if(!gameObject.transform.Find("EffectPoint"))
        {
            GameObject vEffectPoint = new GameObject("EffectPoint");
            vEffectPoint.transform.parent = ObjTransform;
        }

        ObjTransform.position = new Vector3(pMissionSceneEffectDefine.PosX, pMissionSceneEffectDefine.PosY, pMissionSceneEffectDefine.PosZ);


        if (null == ObjEffectLogic)
        {
            ObjEffectLogic = CheckAndAddComp<EffectLogic>(this);
        }


        // 初始化绑定点ID
        InitEffect();

        return true;
    }


    /// <summary>
    /// 播放开场特效
    /// </summary>
    public void Play()
    {
        PlayEffect(m_EffectId);
    }

    public void Stop()
    {
        StopEffect(m_EffectId);
    }
}
