// Stand-in for the host project's scroll helper (ScrollviewItemFit): scrolls the scroll view it sits in so that its item comes to the centre.
using UnityEngine;

public class ScrollviewItemFit : MonoBehaviour
{
    /// <summary>Moves the enclosing scroll view so this item sits at the centre, shifted by offset along the scroll axis.</summary>
    public void MoveToCenter(float offset)
    {
        UIScrollView scrollView = GetComponentInParent<UIScrollView>();
        if (scrollView == null)
        {
            return;
        }
        UIPanel panel = scrollView.panel;
        Vector3 itemPos = scrollView.transform.InverseTransformPoint(transform.position);
        Vector2 center = panel.clipOffset + new Vector2(panel.baseClipRegion.x, panel.baseClipRegion.y);
        Vector3 move;
        if (scrollView.movement == UIScrollView.Movement.Horizontal)
        {
            move = new Vector3(center.x - itemPos.x + offset, 0f, 0f);
        }
        else
        {
            move = new Vector3(0f, center.y - itemPos.y + offset, 0f);
        }
        scrollView.MoveRelative(move);
    }
}
