/*
 * Moves the object along a parabola each frame: a start velocity of m_Power at m_Angle degrees
 * from +X, plus a downward speed that grows with elapsed time.
 */
using UnityEngine;

public class ParabolaLogic : ComponentBase
{
    public float m_Power = 10f;

    public float m_Angle = 45f;

    public float m_Gravity = -9.8f;

    public float m_EndTime = 0.5f;

    private Vector3 m_GritySpeed = Vector3.zero;

    private Vector3 m_MoveSpeed;

    private float m_dTime;

    private bool m_bIsStart = true;

    private Vector3 m_CurrentAngle;

    public override void Awake()
    {
        Start();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    private void Start()
    {
        // With power 10 and angle 45 the velocity is about (7.07, 7.07, 0).
        m_MoveSpeed = Quaternion.Euler(new Vector3(0f, 0f, m_Angle)) * Vector3.right * m_Power;
    }

    public override void Update()
    {
        if (m_bIsStart)
        {
            m_dTime += Time.deltaTime;
            // The vertical speed is gravity times total time, so it changes every frame and is
            // added to the start velocity before stepping.
            m_GritySpeed.y = m_Gravity * m_dTime;
            transform.position += (m_MoveSpeed + m_GritySpeed) * Time.deltaTime;
        }
    }

    public void StartMove()
    {
        m_bIsStart = true;
    }

    /// <summary>
    /// Stops the motion and puts the object back at its local origin with the time at zero, so
    /// StartMove begins a fresh arc.
    /// </summary>
    public void ResetParabola()
    {
        m_bIsStart = false;
        m_dTime = 0f;
        transform.localPosition = Vector3.zero;
    }
}
