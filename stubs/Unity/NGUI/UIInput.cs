// Stand-in for NGUI (Unity UI plug-in): a text input field; a new value runs onChange, Submit runs onSubmit.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    /// <summary>The input whose onChange or onSubmit list is running.</summary>
    public static UIInput current;

    /// <summary>The label that shows the value (or the default text while the value is empty).</summary>
    public UILabel label;

    public List<EventDelegate> onChange = new List<EventDelegate>();
    public List<EventDelegate> onSubmit = new List<EventDelegate>();

    private string m_Value = string.Empty;
    private string m_DefaultText = string.Empty;

    public string value
    {
        get { return m_Value; }
        set
        {
            string val = value ?? string.Empty;
            if (m_Value == val)
            {
                return;
            }
            m_Value = val;
            UpdateLabel();
            Execute(onChange);
        }
    }

    /// <summary>The text shown while the value is empty.</summary>
    public string defaultText
    {
        get { return m_DefaultText; }
        set
        {
            m_DefaultText = value ?? string.Empty;
            UpdateLabel();
        }
    }

    /// <summary>Whether the field has the focus (is UICamera's selected object).</summary>
    public bool isSelected
    {
        get { return UICamera.selectedObject == gameObject; }
        set
        {
            if (value)
            {
                UICamera.selectedObject = gameObject;
            }
            else if (UICamera.selectedObject == gameObject)
            {
                UICamera.selectedObject = null;
            }
        }
    }

    /// <summary>Runs onSubmit, as pressing Enter in the field does.</summary>
    public void Submit()
    {
        Execute(onSubmit);
    }

    private void Awake()
    {
        if (label == null)
        {
            // On a placeholder prefab, its description may name the label (NGUI's prefabs set it).
            label = PlaceholderPrefab.Part<UILabel>(gameObject, "label") ?? GetComponentInChildren<UILabel>();
        }
        if (label != null && string.IsNullOrEmpty(m_DefaultText) && string.IsNullOrEmpty(m_Value))
        {
            m_DefaultText = label.text;
        }
        UpdateLabel();
    }

    private void UpdateLabel()
    {
        // An input set on a label object (no label given) shows its text in that label.
        UILabel[] own = label == null ? gameObject.FindComponents<UILabel>() : null;
        UILabel shown = label != null ? label : (own.Length > 0 ? own[0] : null);
        if (shown != null)
        {
            shown.text = string.IsNullOrEmpty(m_Value) ? m_DefaultText : m_Value;
        }
    }

    private void Execute(List<EventDelegate> list)
    {
        UIInput before = current;
        current = this;
        try
        {
            EventDelegate.Execute(list);
        }
        finally
        {
            current = before;
        }
    }
}
