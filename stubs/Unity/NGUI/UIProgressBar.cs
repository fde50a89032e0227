// Stand-in for NGUI (Unity UI plug-in): a bar with a value from 0 to 1 shown by its foreground widget; changes, and its start, run onChange.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : UIWidgetContainer
{
    /// <summary>The bar whose onChange list is running.</summary>
    public static UIProgressBar current;

    /// <summary>The object moved to the end of the filled part.</summary>
    public Transform thumb;

    /// <summary>The widget that shows the value: a filled sprite's fill amount, or the part of the widget it covers.</summary>
    public UIWidget foregroundWidget;

    /// <summary>More than one step makes the value snap to numberOfSteps evenly spaced values.</summary>
    public int numberOfSteps;

    public List<EventDelegate> onChange = new List<EventDelegate>();

    private float m_Value = 1f;

    public float value
    {
        get
        {
            if (numberOfSteps > 1)
            {
                return Mathf.Round(m_Value * (numberOfSteps - 1)) / (numberOfSteps - 1);
            }
            return m_Value;
        }
        set { Set(value); }
    }

    /// <summary>On starting, runs onChange once (unless another bar's is running), as NGUI does, so that what shows the value fills.</summary>
    private void Start()
    {
        if (current == null)
        {
            RunOnChange();
        }
    }

    /// <summary>Sets the value; notify runs onChange when it changed.</summary>
    public void Set(float value, bool notify = true)
    {
        float val = Mathf.Clamp01(value);
        if (m_Value == val)
        {
            return;
        }
        float before = this.value;
        m_Value = val;
        ForceUpdate();
        if (notify && before != this.value)
        {
            RunOnChange();
        }
    }

    /// <summary>Runs onChange with this bar as the current one, then gives the previous one back.</summary>
    private void RunOnChange()
    {
        UIProgressBar previous = current;
        current = this;
        try
        {
            EventDelegate.Execute(onChange);
        }
        finally
        {
            current = previous;
        }
    }

    /// <summary>Shows the value on the foreground widget and moves the thumb to its end.</summary>
    public void ForceUpdate()
    {
        float v = value;
        UIBasicSprite sprite = foregroundWidget as UIBasicSprite;
        if (sprite != null && sprite.type == UIBasicSprite.Type.Filled)
        {
            sprite.fillAmount = v;
        }
        if (thumb != null && foregroundWidget != null)
        {
            Vector3[] corners = foregroundWidget.worldCorners;
            Vector3 left = (corners[0] + corners[1]) * 0.5f;
            Vector3 right = (corners[2] + corners[3]) * 0.5f;
            thumb.position = Vector3.Lerp(left, right, v);
        }
    }
}
