using UnityEngine;

/// <summary>
/// The shared highlight effect object placed on items and tips ("CommonEffect"): the owner shows it
/// while the item has something to point at and hides it otherwise. Shown with a size, it stretches
/// its frame widget over the owner's background first.
/// </summary>
public class CommonEffect : ComponentBase
{
    private UIWidget m_Frame;

    public override void Awake()
    {
        m_Frame = gameObject.GetComponent<UIWidget>();
    }

    public void EffectActive()
    {
        UIChecker.SetActive(gameObject, true);
    }

    public void EffectActive(int nWidth, int nHeight)
    {
        if (m_Frame != null)
        {
            m_Frame.width = nWidth;
            m_Frame.height = nHeight;
        }
        EffectActive();
    }

    public void EffectInactive()
    {
        UIChecker.SetActive(gameObject, false);
    }
}
