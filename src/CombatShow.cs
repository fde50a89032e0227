using System;
using UnityEngine;

/// <summary>
/// A combat-power display in a panel: the digits of a UIGrid (one sprite a digit, as
/// UITool.SetCombat fills them) or else a plain label shows the number.
/// </summary>
public class CombatShow : ComponentBase
{
    private UIGrid m_DigitGrid;
    private UILabel m_Label;
    private long m_nCombat;

    public long Combat
    {
        get { return m_nCombat; }
    }

    public override void Awake()
    {
        FindWidgets();
    }

    private void FindWidgets()
    {
        if (transform == null)
        {
            return;
        }
        if (m_DigitGrid == null)
        {
            m_DigitGrid = transform.GetComponentInChildren<UIGrid>(true);
        }
        if (m_DigitGrid == null && m_Label == null)
        {
            m_Label = transform.GetComponentInChildren<UILabel>(true);
        }
    }

    /// <summary>
    /// Shows nCombat; bShow shows or hides the display. bShowChange (animate the change) and nUIID
    /// (the panel that owns the display) are the callers' hints; the number is set at once.
    /// </summary>
    public void SetCombat(long nCombat, bool bShowChange = false, bool bShow = true, int nUIID = 0)
    {
        m_nCombat = nCombat;
        if (gameObject != null && gameObject.activeSelf != bShow)
        {
            gameObject.SetActive(bShow);
        }
        FindWidgets();
        if (m_DigitGrid != null)
        {
            UITool.SetCombat(nCombat, m_DigitGrid);
        }
        else if (m_Label != null)
        {
            UIManager.SetLabel(m_Label, nCombat.ToString());
        }
    }

    /// <summary>The combat power of the role chosen on the select-role screen.</summary>
    public void SetSelectRootCombat(long nCombat, bool bShowChange = false, bool bShow = true)
    {
        SetCombat(nCombat, bShowChange, bShow, 0);
    }
}
