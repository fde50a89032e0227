// Stand-in for NGUI (Unity UI plug-in): scales its target while it is pressed.
using UnityEngine;

/// <summary>
/// Scales its target by pressed while pressed and back on release, through TweenScale; unlike
/// NGUI's, this stub has no hover scale.
/// </summary>
public class UIButtonScale : MonoBehaviour
{
    public Transform tweenTarget;
    public Vector3 pressed = new Vector3(1.05f, 1.05f, 1.05f);
    public float duration = 0.2f;

    private Vector3 m_Scale;
    private bool m_Started;

    private void Start()
    {
        if (!m_Started)
        {
            m_Started = true;
            if (tweenTarget == null)
            {
                tweenTarget = transform;
            }
            m_Scale = tweenTarget.localScale;
        }
    }

    private void OnDisable()
    {
        if (m_Started && tweenTarget != null)
        {
            TweenScale tc = tweenTarget.GetComponent<TweenScale>();
            if (tc != null)
            {
                tc.value = m_Scale;
                tc.enabled = false;
            }
        }
    }

    private void OnPress(bool isPressed)
    {
        if (!enabled)
        {
            return;
        }
        Start();
        Vector3 target = isPressed ? new Vector3(m_Scale.x * pressed.x, m_Scale.y * pressed.y, m_Scale.z * pressed.z) : m_Scale;
        TweenScale.Begin(tweenTarget.gameObject, duration, target).method = UITweener.Method.EaseInOut;
    }
}
