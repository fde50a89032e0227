// Stand-in for NGUI (Unity UI plug-in): keeps its object at a side of its container (a widget or panel) or of the screen.
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
    public enum Side
    {
        BottomLeft,
        Left,
        TopLeft,
        Top,
        TopRight,
        Right,
        BottomRight,
        Bottom,
        Center,
    }

    /// <summary>Asked by the game whether the device's screen has no cut-out to keep clear of.</summary>
    public delegate bool CheckExternScreenNotLimit();

    /// <summary>Kept for the game's device check; the stand-in screen has no cut-out, so anchors never need it.</summary>
    public static CheckExternScreenNotLimit checkExternScreenNotLimit;

    /// <summary>The widget or panel to anchor to; the screen when not set.</summary>
    public GameObject container;

    public Side side = Side.Center;
    public bool runOnlyOnce = true;

    /// <summary>Offset as a fraction of the container's size.</summary>
    public Vector2 relativeOffset = Vector2.zero;

    /// <summary>Offset in pixels.</summary>
    public Vector2 pixelOffset = Vector2.zero;

    private bool m_Done;

    private void Start()
    {
        UpdateAnchor();
    }

    private void Update()
    {
        if (!(runOnlyOnce && m_Done))
        {
            UpdateAnchor();
        }
    }

    /// <summary>Places the object now.</summary>
    public void ExcuteUpdate()
    {
        UpdateAnchor();
    }

    /// <summary>Places the object now (the NPC dialogue's anchors are placed the same way).</summary>
    public void UpdateNpcChatAnchor()
    {
        UpdateAnchor();
    }

    /// <summary>Places the object at its side of the container, moved by the offsets.</summary>
    public void UpdateAnchor()
    {
        m_Done = true;
        Vector3[] corners = GetCorners();
        Vector3 bl = corners[0];
        Vector3 tr = corners[2];
        Vector3 size = tr - bl;
        float fx = 0.5f;
        float fy = 0.5f;
        if (side == Side.BottomLeft || side == Side.Left || side == Side.TopLeft)
        {
            fx = 0f;
        }
        else if (side == Side.TopRight || side == Side.Right || side == Side.BottomRight)
        {
            fx = 1f;
        }
        if (side == Side.BottomLeft || side == Side.Bottom || side == Side.BottomRight)
        {
            fy = 0f;
        }
        else if (side == Side.TopLeft || side == Side.Top || side == Side.TopRight)
        {
            fy = 1f;
        }
        transform.position = new Vector3(bl.x + size.x * (fx + relativeOffset.x), bl.y + size.y * (fy + relativeOffset.y), transform.position.z);
        Vector3 local = transform.localPosition;
        local.x = Mathf.Round(local.x + pixelOffset.x);
        local.y = Mathf.Round(local.y + pixelOffset.y);
        transform.localPosition = local;
    }

    /// <summary>The container's corners in world space; the screen's, through the first UI root, when there is no container.</summary>
    private Vector3[] GetCorners()
    {
        if (container != null)
        {
            return UIRect.GetWorldCorners(container.transform);
        }
        Vector2 screen = UIRoot.GetScreenSize();
        Transform root = UIRoot.list.Count > 0 ? UIRoot.list[0].transform : null;
        Vector3 bl = new Vector3(-screen.x * 0.5f, -screen.y * 0.5f);
        Vector3 tr = new Vector3(screen.x * 0.5f, screen.y * 0.5f);
        if (root != null)
        {
            bl = root.TransformPoint(bl);
            tr = root.TransformPoint(tr);
        }
        return new Vector3[] { bl, new Vector3(bl.x, tr.y, bl.z), tr, new Vector3(tr.x, bl.y, bl.z) };
    }
}
