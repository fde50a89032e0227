// Stand-in for NGUI (Unity UI plug-in): moves a panel (and its clip offset) to a target position, frame by frame.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();

    /// <summary>The panel's local position to reach.</summary>
    public Vector3 target = Vector3.zero;

    public float strength = 10f;

    /// <summary>Called once the panel has reached the target.</summary>
    public OnFinished onFinished;

    private UIPanel m_Panel;
    private UIScrollView m_Drag;

    private void Start()
    {
        m_Panel = GetComponent<UIPanel>();
        m_Drag = GetComponent<UIScrollView>();
    }

    private void Update()
    {
        AdvanceTowardsPosition();
    }

    /// <summary>One step towards the target; the panel's clip offset moves the other way so that the view follows.</summary>
    private void AdvanceTowardsPosition()
    {
        if (m_Panel == null)
        {
            Start();
        }
        float delta = RealTime.deltaTime;
        bool trigger = false;
        Transform t = transform;
        Vector3 before = t.localPosition;
        Vector3 after = NGUIMath.SpringLerp(before, target, strength, delta);
        if ((after - target).sqrMagnitude < 0.01f)
        {
            after = target;
            enabled = false;
            trigger = true;
        }
        t.localPosition = after;
        Vector3 offset = after - before;
        if (m_Panel != null)
        {
            Vector2 cr = m_Panel.clipOffset;
            cr.x -= offset.x;
            cr.y -= offset.y;
            m_Panel.clipOffset = cr;
        }
        if (m_Drag != null)
        {
            m_Drag.UpdateScrollbars(false);
        }
        if (trigger)
        {
            if (onFinished != null)
            {
                onFinished();
            }
            if (m_Drag != null)
            {
                m_Drag.NotifyStoppedMoving();
            }
        }
    }

    /// <summary>Starts (or redirects) the spring of the object towards pos.</summary>
    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if (sp == null)
        {
            sp = go.AddComponent<SpringPanel>();
        }
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }
}
