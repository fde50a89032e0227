/*
 * Holds a mount's animation logic and rider and turns the rider's animation requests into mount
 * animations; the owner must call MyUpdate to advance the animation.
 */
using UnityEngine;
using Games.Animation_Modle;
using Games.LogicObj;
using Games.GlobeDefine;

public class Obj_Mount : ComponentBase
{
    private int m_MountID = -1;
    private AnimationLogic m_AnimationLogic;
    private Obj_OtherPlayer m_PlayerObj;
    private bool m_FirstRide = false;

    public AnimationLogic AnimLogic
    {
        get { return m_AnimationLogic; }
        set { m_AnimationLogic = value; }
    }

    public Obj_OtherPlayer PlayerObj
    {
        get { return m_PlayerObj; }
        set { m_PlayerObj = value; }
    }
    public int MountID
    {
        get => m_MountID;
        set => m_MountID = value;
    }
    public bool FirstRide
    {
        get => m_FirstRide;
        set => m_FirstRide = value;
    }

    public void MyUpdate()
    {
        if (AnimLogic != null)
        {
            AnimLogic.AnimationUpdate();
        }
    }
    //由于坐骑与人物播放动作不同，写这个函数来对应
    public void PlayMountPlayerAnima(CharacterDefine.CharacterAnimId nAnimaID)
    {
        // The first RIDE_STAND after FirstRide is set plays RIDE_TAKEOFFMOUNT instead and clears
        // the flag, so later requests play normally. Fly_ToCloud is always replaced by
        // Fly_Speedup_Ready, and nothing plays without animation logic.
        if (m_FirstRide && m_AnimationLogic != null && nAnimaID == CharacterDefine.CharacterAnimId.RIDE_STAND)
        {
            m_AnimationLogic.Play((int)CharacterDefine.CharacterAnimId.RIDE_TAKEOFFMOUNT);
            m_FirstRide = false;
        }
        else if (m_AnimationLogic != null)
        {
            if (nAnimaID == CharacterDefine.CharacterAnimId.Fly_ToCloud)
            {
                nAnimaID = CharacterDefine.CharacterAnimId.Fly_Speedup_Ready;
            }
            m_AnimationLogic.Play((int)nAnimaID);
        }
    }
}
