// Stand-in for NGUI (Unity UI plug-in): passes presses and drags on an item to its scroll view and to the callbacks.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
    /// <summary>Told of a press, drag or scroll first; false keeps the scroll view from taking it.</summary>
    public delegate bool Callback<T>(T arg);

    /// <summary>The scroll view to move; the one above the object when not set.</summary>
    public UIScrollView scrollView;

    public Callback<bool> OnPressCall;
    public Callback<Vector2> OnDragCall;
    public Callback<float> OnScrollCall;

    private UIScrollView view
    {
        get
        {
            if (scrollView == null)
            {
                scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
            }
            return scrollView;
        }
    }

    private void OnPress(bool pressed)
    {
        if (OnPressCall != null && !OnPressCall(pressed))
        {
            return;
        }
        UIScrollView sv = view;
        if (enabled && sv != null)
        {
            sv.Press(pressed);
        }
    }

    private void OnDrag(Vector2 delta)
    {
        if (OnDragCall != null && !OnDragCall(delta))
        {
            return;
        }
        UIScrollView sv = view;
        if (enabled && sv != null)
        {
            sv.Drag(delta);
        }
    }

    private void OnScroll(float delta)
    {
        if (OnScrollCall != null)
        {
            OnScrollCall(delta);
        }
    }
}
