// Stand-in for the host project's camera of the ShenWangDian model scene (ShenWangDianCamera): moves between viewpoints around a centre and reports the end of each move.
using UnityEngine;

public class ShenWangDianCamera : MonoBehaviour
{
    /// <summary>
    /// How the camera follows: the first three are the table's FreeOrFixed values (0 follows
    /// freely, 1 follows fixed, 2 fixed to its own view); Translating while a move runs.
    /// </summary>
    public enum SWDCameraState
    {
        Free = 0,
        Fixed = 1,
        ModeAction = 2,
        Translating = 3,
        None = 4,
    }

    public static ShenWangDianCamera Instance { get; private set; }

    public Camera m_Camera;

    /// <summary>Seconds of a move, by the duration index the callers pass; index 0 is immediate.</summary>
    public float[] m_MoveDurations = new float[] { 0f, 0.8f, 0.8f, 0.8f };

    /// <summary>Degrees a drag of the whole screen width turns the camera around its centre, in the Free state.</summary>
    public float m_DragDegrees = 180f;

    private SWDCameraState m_State = SWDCameraState.Fixed;
    private Vector3 m_RotateCenter;
    private Vector3 m_FromPos;
    private Quaternion m_FromRot;
    private float m_FromFov;
    private Vector3 m_ToPos;
    private Quaternion m_ToRot;
    private float m_ToFov;
    private float m_MoveTime;
    private float m_MoveDuration;
    private bool m_bMoving;
    private Vector3 m_LastMousePos;

    private void Awake()
    {
        Instance = this;
        if (m_Camera == null)
        {
            m_Camera = GetComponent<Camera>();
        }
    }

    private void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    /// <summary>Moves the camera to the viewpoint over the duration of the index, then reports the end of the move.</summary>
    public void ChangeTarget(Vector3 rotateCenter, Quaternion rot, Vector3 pos, int durationIndex, float fov)
    {
        m_RotateCenter = rotateCenter;
        m_FromPos = transform.position;
        m_FromRot = transform.rotation;
        m_FromFov = m_Camera != null ? m_Camera.fieldOfView : fov;
        m_ToPos = pos;
        m_ToRot = rot;
        m_ToFov = fov;
        m_MoveTime = 0f;
        m_MoveDuration = durationIndex >= 0 && durationIndex < m_MoveDurations.Length ? m_MoveDurations[durationIndex] : 0f;
        m_bMoving = true;
        if (m_MoveDuration <= 0f)
        {
            EndMove();
        }
    }

    /// <summary>Puts the camera at the viewpoint at once.</summary>
    public void SetCameraPos(Vector3 rotateCenter, Quaternion rot, Vector3 pos, int durationIndex, float fov)
    {
        m_RotateCenter = rotateCenter;
        m_bMoving = false;
        transform.position = pos;
        transform.rotation = rot;
        if (m_Camera != null)
        {
            m_Camera.fieldOfView = fov;
        }
    }

    public void ChangeState(SWDCameraState state)
    {
        m_State = state;
        m_LastMousePos = Input.mousePosition;
    }

    private void Update()
    {
        if (m_bMoving)
        {
            m_MoveTime += Time.deltaTime;
            float t = Mathf.SmoothStep(0f, 1f, m_MoveTime / m_MoveDuration);
            transform.position = Vector3.Lerp(m_FromPos, m_ToPos, t);
            transform.rotation = Quaternion.Slerp(m_FromRot, m_ToRot, t);
            if (m_Camera != null)
            {
                m_Camera.fieldOfView = Mathf.Lerp(m_FromFov, m_ToFov, t);
            }
            if (m_MoveTime >= m_MoveDuration)
            {
                EndMove();
            }
            return;
        }
        if (m_State != SWDCameraState.Free)
        {
            return;
        }
        Vector3 mousePos = Input.mousePosition;
        if (Input.GetMouseButton(0) && Screen.width > 0)
        {
            float degrees = (mousePos.x - m_LastMousePos.x) / Screen.width * m_DragDegrees;
            if (degrees != 0f)
            {
                Quaternion turn = Quaternion.AngleAxis(degrees, Vector3.up);
                transform.position = m_RotateCenter + turn * (transform.position - m_RotateCenter);
                transform.rotation = turn * transform.rotation;
            }
        }
        m_LastMousePos = mousePos;
    }

    private void EndMove()
    {
        m_bMoving = false;
        transform.position = m_ToPos;
        transform.rotation = m_ToRot;
        if (m_Camera != null)
        {
            m_Camera.fieldOfView = m_ToFov;
        }
        if (m_State == SWDCameraState.Translating)
        {
            m_State = SWDCameraState.Fixed;
        }
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.GfxEvent_CameraMoveEnd);
    }
}
