using Games.LogicObj;
using UnityEngine;

/// <summary>
/// The worship effect that flies from the worshipping player to the king: it moves from the start
/// point to the end point (following the king while the king is still in the scene) and removes
/// itself on arrival.
/// </summary>
public class MoBaiEffectItem : ComponentBase
{
    /// <summary>Seconds the flight takes.</summary>
    private const float FlyTime = 1f;

    private Vector3 m_StartPos;
    private Vector3 m_EndPos;
    private Vector3 m_EndOffset;
    private int m_nKingObjId = -1;
    private float m_fElapsed;
    private bool m_bFlying;

    public void InitEffect(Vector3 vStartPos, Vector3 vEndPos, int nKingObjId, int nType)
    {
        m_StartPos = vStartPos;
        m_EndPos = vEndPos;
        m_nKingObjId = nKingObjId;
        Obj_Character objKing = Singleton<ObjManager>.Instance.FindObjCharacterInScene(nKingObjId);
        m_EndOffset = objKing != null ? vEndPos - objKing.ObjTransform.position : Vector3.zero;
        m_fElapsed = 0f;
        m_bFlying = true;
        transform.position = vStartPos;
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void Update()
    {
        if (!m_bFlying)
        {
            return;
        }
        Obj_Character objKing = Singleton<ObjManager>.Instance.FindObjCharacterInScene(m_nKingObjId);
        if (objKing != null)
        {
            m_EndPos = objKing.ObjTransform.position + m_EndOffset;
        }
        m_fElapsed += Time.deltaTime;
        float t = Mathf.Clamp01(m_fElapsed / FlyTime);
        transform.position = Vector3.Lerp(m_StartPos, m_EndPos, t);
        if (t >= 1f)
        {
            m_bFlying = false;
            GameObject.Destroy(gameObject);
        }
    }
}
