// Stand-in for NGUI (Unity UI plug-in): runs a list of EventDelegates for each UI event on its object.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs the EventDelegate list for each UI event; unlike NGUI's, this stub lacks hover and
/// drag-over lists and starts a drag at the first OnDrag, ending on release.
/// </summary>
public class UIEventTrigger : MonoBehaviour
{
    /// <summary>The trigger whose list is running.</summary>
    public static UIEventTrigger current;

    public List<EventDelegate> onPress = new List<EventDelegate>();
    public List<EventDelegate> onRelease = new List<EventDelegate>();
    public List<EventDelegate> onSelect = new List<EventDelegate>();
    public List<EventDelegate> onDeselect = new List<EventDelegate>();
    public List<EventDelegate> onClick = new List<EventDelegate>();
    public List<EventDelegate> onDoubleClick = new List<EventDelegate>();
    public List<EventDelegate> onDragStart = new List<EventDelegate>();
    public List<EventDelegate> onDragEnd = new List<EventDelegate>();
    public List<EventDelegate> onDrag = new List<EventDelegate>();

    private bool m_Dragging;

    private void Run(List<EventDelegate> list)
    {
        if (current != null || !enabled)
        {
            return;
        }
        current = this;
        try
        {
            EventDelegate.Execute(list);
        }
        finally
        {
            current = null;
        }
    }

    private void OnPress(bool pressed)
    {
        Run(pressed ? onPress : onRelease);
        if (!pressed && m_Dragging)
        {
            m_Dragging = false;
            Run(onDragEnd);
        }
    }

    private void OnSelect(bool selected)
    {
        Run(selected ? onSelect : onDeselect);
    }

    private void OnClick()
    {
        Run(onClick);
    }

    private void OnDoubleClick()
    {
        Run(onDoubleClick);
    }

    private void OnDrag(Vector2 delta)
    {
        if (!m_Dragging)
        {
            m_Dragging = true;
            Run(onDragStart);
        }
        Run(onDrag);
    }
}
