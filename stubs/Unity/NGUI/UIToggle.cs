// Stand-in for NGUI (Unity UI plug-in): a check box, or a radio button when it has a group; a click flips it and runs onChange.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : UIWidgetContainer
{
    /// <summary>Every enabled toggle.</summary>
    public static readonly List<UIToggle> list = new List<UIToggle>();

    /// <summary>The toggle whose onChange list is running.</summary>
    public static UIToggle current;

    /// <summary>Toggles of one non-zero group are radio buttons: at most one of them is on.</summary>
    public int group;

    /// <summary>The widget that shows the state (alpha 1 on, 0 off).</summary>
    public UIWidget activeSprite;

    public bool startsActive;

    /// <summary>Whether a radio button can be switched off so that none of its group is on.</summary>
    public bool optionCanBeNone;

    public List<EventDelegate> onChange = new List<EventDelegate>();

    private bool m_IsActive = true;
    private bool m_Started;

    /// <summary>
    /// The state. Before the toggle has started it only sets the starting state; after, a change switches the
    /// rest of the group off and runs onChange. A radio button is not switched off unless optionCanBeNone.
    /// </summary>
    public bool value
    {
        get { return m_Started ? m_IsActive : startsActive; }
        set
        {
            if (!m_Started)
            {
                startsActive = value;
            }
            else if (group == 0 || value || optionCanBeNone)
            {
                Set(value);
            }
        }
    }

    private void OnEnable()
    {
        if (!list.Contains(this))
        {
            list.Add(this);
        }
    }

    private void OnDisable()
    {
        list.Remove(this);
    }

    private void Start()
    {
        if (m_Started)
        {
            return;
        }
        m_IsActive = !startsActive;
        m_Started = true;
        Set(startsActive);
    }

    private void OnClick()
    {
        if (enabled)
        {
            value = !value;
        }
    }

    private void Set(bool state)
    {
        if (!m_Started)
        {
            m_IsActive = state;
            startsActive = state;
            if (activeSprite != null)
            {
                activeSprite.alpha = state ? 1f : 0f;
            }
            return;
        }
        if (m_IsActive == state)
        {
            return;
        }
        if (group != 0 && state)
        {
            foreach (UIToggle other in list.ToArray())
            {
                if (other != this && other.group == group)
                {
                    other.Set(false);
                }
            }
        }
        m_IsActive = state;
        if (activeSprite != null)
        {
            activeSprite.alpha = state ? 1f : 0f;
        }
        UIToggle before = current;
        current = this;
        try
        {
            EventDelegate.Execute(onChange);
        }
        finally
        {
            current = before;
        }
    }
}
