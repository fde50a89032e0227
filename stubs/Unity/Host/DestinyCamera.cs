// Stand-in for the host project's camera of the destiny model scene (DestinyCamera): looks at a target node from a fixed point or orbits it at a distance, and moves between targets.
using UnityEngine;

public class DestinyCamera : MonoBehaviour
{
    /// <summary>
    /// Free and Fixed are the table's FreeOrFixed values (0 orbits the node by drag, 1 keeps the
    /// node's fixed view). PART_EXIT is 3, the spirit section index the callers also pass to
    /// GetBackDetailParamId. The other states are views of the destiny panels, all of which keep
    /// the camera still.
    /// </summary>
    public enum CameraState
    {
        Free = 0,
        Fixed = 1,
        none = 2,
        PART_EXIT = 3,
        Normal = 4,
        rightUp2left = 5,
        Playing = 6,
        Map = 7,
        Intro = 8,
        JUMP = 9,
        FOCUS = 10,
        NORMAL = 11,
        DETAIL = 12,
        MAIN = 13,
    }

    public static DestinyCamera Instance { get; private set; }

    public Camera m_Camera;

    /// <summary>Seconds of a move, by the duration index the callers pass; index 0 is immediate.</summary>
    public float[] m_MoveDurations = new float[] { 0f, 0.8f, 1.2f, 1.6f };

    /// <summary>Degrees a drag of the whole screen turns the orbit, in the Free state.</summary>
    public float m_DragDegrees = 180f;

    private CameraState m_State = CameraState.Fixed;
    private bool m_bSelectTarget;
    private Vector3 m_RotateCenter;
    private float m_FreeDis;
    // Orbit angles (x yaw, y pitch) in degrees, relative to the direction the camera had when the
    // target was set.
    private Vector2 m_InputT;
    private Vector3 m_BaseDir = Vector3.back;

    private Vector3 m_FromPos;
    private Vector3 m_ToPos;
    private float m_FromFov;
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

    /// <summary>Puts the camera at the node's fixed point at once, looking at its centre.</summary>
    public void SetCameraPos(Vector3 rotateCenter, float freeDis, Vector3 fixedPos, int durationIndex, float fov)
    {
        SetTarget(rotateCenter, freeDis, fixedPos);
        m_bMoving = false;
        transform.position = fixedPos;
        LookAtCenter();
        if (m_Camera != null)
        {
            m_Camera.fieldOfView = fov;
        }
    }

    /// <summary>Moves the camera to the node's fixed point over the duration of the index.</summary>
    public void ChangeTarget(Vector3 rotateCenter, float freeDis, Vector3 fixedPos, int durationIndex, float fov)
    {
        SetTarget(rotateCenter, freeDis, fixedPos);
        m_FromPos = transform.position;
        m_ToPos = fixedPos;
        m_FromFov = m_Camera != null ? m_Camera.fieldOfView : fov;
        m_ToFov = fov;
        m_MoveTime = 0f;
        m_MoveDuration = durationIndex >= 0 && durationIndex < m_MoveDurations.Length ? m_MoveDurations[durationIndex] : 0f;
        m_bMoving = true;
        if (m_MoveDuration <= 0f)
        {
            EndMove();
        }
    }

    public void ChangeState(CameraState state)
    {
        m_State = state;
        m_LastMousePos = Input.mousePosition;
    }

    /// <summary>While a target is selected, the Free state does not orbit.</summary>
    public void SelectTarget(bool value)
    {
        m_bSelectTarget = value;
    }

    /// <summary>Sets the orbit angles (yaw, pitch in degrees) and places the camera on the orbit.</summary>
    public void SetInputT(Vector2 inputT)
    {
        m_InputT = inputT;
        if (!m_bMoving)
        {
            PlaceOnOrbit();
        }
    }

    private void SetTarget(Vector3 rotateCenter, float freeDis, Vector3 fixedPos)
    {
        m_RotateCenter = rotateCenter;
        m_FreeDis = freeDis;
        m_InputT = Vector2.zero;
        Vector3 dir = fixedPos - rotateCenter;
        m_BaseDir = dir.sqrMagnitude > 0f ? dir.normalized : Vector3.back;
    }

    private void Update()
    {
        if (m_bMoving)
        {
            m_MoveTime += Time.deltaTime;
            float t = Mathf.SmoothStep(0f, 1f, m_MoveTime / m_MoveDuration);
            transform.position = Vector3.Lerp(m_FromPos, m_ToPos, t);
            LookAtCenter();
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
        if (m_State != CameraState.Free || m_bSelectTarget)
        {
            return;
        }
        Vector3 mousePos = Input.mousePosition;
        if (Input.GetMouseButton(0) && Screen.width > 0 && Screen.height > 0)
        {
            m_InputT.x += (mousePos.x - m_LastMousePos.x) / Screen.width * m_DragDegrees;
            m_InputT.y = Mathf.Clamp(m_InputT.y - (mousePos.y - m_LastMousePos.y) / Screen.height * m_DragDegrees, -80f, 80f);
            PlaceOnOrbit();
        }
        m_LastMousePos = mousePos;
    }

    private void PlaceOnOrbit()
    {
        if (m_FreeDis <= 0f)
        {
            return;
        }
        Quaternion turn = Quaternion.Euler(m_InputT.y, m_InputT.x, 0f);
        transform.position = m_RotateCenter + turn * m_BaseDir * m_FreeDis;
        LookAtCenter();
    }

    private void LookAtCenter()
    {
        Vector3 forward = m_RotateCenter - transform.position;
        if (forward.sqrMagnitude > 0f)
        {
            transform.rotation = Quaternion.LookRotation(forward);
        }
    }

    private void EndMove()
    {
        m_bMoving = false;
        transform.position = m_ToPos;
        LookAtCenter();
        if (m_Camera != null)
        {
            m_Camera.fieldOfView = m_ToFov;
        }
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.GfxEvent_CameraMoveEnd);
    }
}
