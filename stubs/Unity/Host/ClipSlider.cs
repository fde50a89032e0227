// Stand-in for the host project's loading bar (ClipSlider): an NGUI progress bar whose value runs up to the next target at a set speed.
using UnityEngine;

public class ClipSlider : UIProgressBar
{
    /// <summary>Part of the whole bar filled per second while the value catches up with the target.</summary>
    public float speed = 1f;

    private float m_Target;

    /// <summary>Sets the value the bar moves to (0 to 1); a lower target than the shown value sets it at once.</summary>
    public void SetNextProgress(float progress)
    {
        m_Target = Mathf.Clamp01(progress);
        if (m_Target < value)
        {
            value = m_Target;
        }
    }

    private void Update()
    {
        if (value < m_Target)
        {
            value = Mathf.Min(m_Target, value + speed * Time.deltaTime);
        }
    }
}
