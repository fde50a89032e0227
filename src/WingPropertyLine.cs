using UnityEngine;

/// <summary>
/// One attribute row of the wing, card and bond panels: the attribute name, its value and the
/// increase at the next level, with the arrow shown beside an increase.
/// Children: "Name", "Value", "Inc" labels, "Arrow" (with its tween) and an optional "Effect" that
/// plays when the value changes after the first fill.
/// </summary>
public class WingPropertyLine : ComponentBase
{
    private UILabel m_NameLabel;
    private UILabel m_ValueLabel;
    private UILabel m_IncLabel;
    private GameObject m_Arrow;
    private GameObject m_Effect;
    private string m_LastValue;

    public override void Awake()
    {
        m_NameLabel = FindLabel("Name");
        m_ValueLabel = FindLabel("Value");
        m_IncLabel = FindLabel("Inc");
        Transform arrow = transform.Find("Arrow");
        m_Arrow = arrow != null ? arrow.gameObject : null;
        Transform effect = transform.Find("Effect");
        m_Effect = effect != null ? effect.gameObject : null;
        if (m_Effect != null)
        {
            m_Effect.SetActive(false);
        }
    }

    private UILabel FindLabel(string name)
    {
        Transform child = transform.Find(name);
        return child != null ? child.GetComponent<UILabel>() : null;
    }

    /// <summary>
    /// A null or empty incValue hides the increase and the arrow (max level or nothing to gain);
    /// showIncrease false hides them anyway. With isInit false the effect replays when the value
    /// differs from the last fill, or always with forceEffect.
    /// </summary>
    public void Init(string attrName, string value, string incValue, bool isInit = true, bool showIncrease = true, bool forceEffect = false)
    {
        ProcessInit();
        UIManager.SetLabel(m_NameLabel, attrName ?? string.Empty);
        UIManager.SetLabel(m_ValueLabel, value ?? string.Empty);
        bool hasInc = showIncrease && !string.IsNullOrEmpty(incValue);
        UIManager.SetLabel(m_IncLabel, hasInc ? incValue : string.Empty);
        if (m_Arrow != null)
        {
            m_Arrow.SetActive(hasInc);
        }
        if (m_Effect != null && !isInit && (forceEffect || m_LastValue != value))
        {
            m_Effect.SetActive(false);
            m_Effect.SetActive(true);
        }
        m_LastValue = value;
    }
}
