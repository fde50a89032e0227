using System;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

/// <summary>
/// Base of the small objects that walk behind a character (war pet, xing hun, the star souls of
/// another player, a mission escort): it keeps to a point behind its owner, is put back there
/// at once after a teleport, and has a name board at its model's head height.
/// </summary>
public class Obj_Follower : ComponentBase
{
    /// <summary>Distance kept behind the owner.</summary>
    private const float FOLLOW_DISTANCE = 2f;
    /// <summary>Distance from that point at which the follower starts to walk.</summary>
    private const float START_MOVE_DISTANCE = 1f;
    private const float DEFAULT_SPEED = 5f;

    protected Obj_Character m_Owner;
    protected int m_nCharModelId = -1;
    public GameObject HeadInfo;

    public void Init(Obj_Character owner, int nCharModelId)
    {
        m_Owner = owner;
        m_nCharModelId = nCharModelId;
        ResetPosition();
    }

    private Vector3 GetFollowPosition()
    {
        Transform ownerTrans = m_Owner.ObjTransform;
        Vector3 pos = ownerTrans.position - ownerTrans.forward * FOLLOW_DISTANCE;
        return Games.Scene.ActiveScene.GetTerrainPosition(pos);
    }

    /// <summary>Stands behind the owner at once, facing the way the owner faces.</summary>
    public void ResetPosition()
    {
        if (m_Owner == null || m_Owner.ObjTransform == null || transform == null)
        {
            return;
        }
        transform.position = GetFollowPosition();
        transform.forward = m_Owner.ObjTransform.forward;
    }

    public override void Update()
    {
        if (m_Owner == null || m_Owner.ObjTransform == null || transform == null)
        {
            return;
        }
        Vector3 target = GetFollowPosition();
        Vector3 flat = new Vector3(target.x - transform.position.x, 0f, target.z - transform.position.z);
        float dist = flat.magnitude;
        if (dist <= START_MOVE_DISTANCE)
        {
            return;
        }
        float speed = m_Owner.MoveSpeed > 0f ? m_Owner.MoveSpeed : DEFAULT_SPEED;
        float step = Mathf.Min(dist, speed * Time.deltaTime);
        transform.position = Games.Scene.ActiveScene.GetTerrainPosition(transform.position + flat / dist * step);
        transform.forward = flat / dist;
    }

    /// <summary>Height of the name board over the model (the model row's head-info height).</summary>
    public float GetDeltaHeight()
    {
        Tab_CharModel model = DataInstance<Tab_CharModel>.Instance.GetDataById(m_nCharModelId);
        return model != null ? model.HeadInfoHeight : 0f;
    }

    public void HideNameBoard()
    {
        if (HeadInfo != null && HeadInfo.activeSelf)
        {
            HeadInfo.SetActive(false);
        }
    }
}
