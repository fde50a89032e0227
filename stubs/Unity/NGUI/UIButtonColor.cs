// Stand-in for NGUI (Unity UI plug-in): a control whose target shows its state (normal, hover, pressed, disabled).
using UnityEngine;

public class UIButtonColor : UIWidgetContainer
{
    public enum State
    {
        Normal,
        Hover,
        Pressed,
        Disabled,
    }

    /// <summary>The object whose widget shows the state; the button's own object when not set.</summary>
    public GameObject tweenTarget;

    protected State m_State = State.Normal;

    public State state
    {
        get { return m_State; }
        set { SetState(value, false); }
    }

    /// <summary>Changes the state; the stand-in shows it at once, so immediate changes nothing.</summary>
    public virtual void SetState(State state, bool immediate)
    {
        m_State = state;
    }

    protected GameObject target
    {
        get { return tweenTarget != null ? tweenTarget : gameObject; }
    }

    protected virtual void OnPress(bool isPressed)
    {
        if (m_State != State.Disabled)
        {
            SetState(isPressed ? State.Pressed : State.Normal, false);
        }
    }
}
