// Stand-in for NGUI (Unity UI plug-in): a clickable button; a click runs its onClick list, at most once per ClickTime seconds over all buttons.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : UIButtonColor
{
    /// <summary>The button whose onClick list is running.</summary>
    public static UIButton current;

    /// <summary>When the last click of any button went through (real time).</summary>
    public static float lastClickTime;

    /// <summary>The time after any button's click during which this button ignores clicks.</summary>
    public float ClickTime = 0.1f;

    public List<EventDelegate> onClick = new List<EventDelegate>();

    private string m_NormalSprite;
    private string m_HoverSprite;
    private string m_PressedSprite;
    private string m_DisabledSprite;
    private bool m_SpriteRead;

    /// <summary>Whether the button takes clicks; setting it moves the button to the Normal or Disabled state.</summary>
    public bool isEnabled
    {
        get { return enabled && m_State != State.Disabled; }
        set
        {
            if (isEnabled == value)
            {
                return;
            }
            enabled = true;
            SetState(value ? State.Normal : State.Disabled, false);
        }
    }

    /// <summary>The sprite shown in the Normal state; by default the target sprite's name when the button was first used.</summary>
    public string normalSprite
    {
        get
        {
            ReadSprite();
            return m_NormalSprite;
        }
        set
        {
            ReadSprite();
            m_NormalSprite = value;
            if (m_State == State.Normal)
            {
                ShowSprite(value);
            }
        }
    }

    public string hoverSprite
    {
        get { return m_HoverSprite; }
        set
        {
            m_HoverSprite = value;
            if (m_State == State.Hover)
            {
                ShowSprite(value);
            }
        }
    }

    public string pressedSprite
    {
        get { return m_PressedSprite; }
        set
        {
            m_PressedSprite = value;
            if (m_State == State.Pressed)
            {
                ShowSprite(value);
            }
        }
    }

    public string disabledSprite
    {
        get { return m_DisabledSprite; }
        set
        {
            m_DisabledSprite = value;
            if (m_State == State.Disabled)
            {
                ShowSprite(value);
            }
        }
    }

    public override void SetState(State state, bool immediate)
    {
        ReadSprite();
        base.SetState(state, immediate);
        switch (state)
        {
            case State.Normal:
                ShowSprite(m_NormalSprite);
                break;
            case State.Hover:
                ShowSprite(string.IsNullOrEmpty(m_HoverSprite) ? m_NormalSprite : m_HoverSprite);
                break;
            case State.Pressed:
                ShowSprite(m_PressedSprite);
                break;
            case State.Disabled:
                ShowSprite(m_DisabledSprite);
                break;
        }
    }

    private void ReadSprite()
    {
        if (m_SpriteRead)
        {
            return;
        }
        m_SpriteRead = true;
        UISprite sprite = target.GetComponent<UISprite>();
        if (sprite != null && string.IsNullOrEmpty(m_NormalSprite))
        {
            m_NormalSprite = sprite.spriteName;
        }
    }

    private void ShowSprite(string spriteName)
    {
        if (string.IsNullOrEmpty(spriteName))
        {
            return;
        }
        UISprite sprite = target.GetComponent<UISprite>();
        if (sprite != null)
        {
            sprite.spriteName = spriteName;
        }
    }

    private void OnClick()
    {
        if (current != null || !isEnabled)
        {
            return;
        }
        float now = RealTime.time;
        if (lastClickTime > 0f && now - lastClickTime < ClickTime)
        {
            return;
        }
        lastClickTime = now;
        current = this;
        try
        {
            EventDelegate.Execute(onClick);
        }
        finally
        {
            current = null;
        }
    }
}
