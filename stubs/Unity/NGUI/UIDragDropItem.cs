// Stand-in for NGUI (Unity UI plug-in): an item that can be dragged and dropped; keeps its drag settings.
using UnityEngine;

public class UIDragDropItem : MonoBehaviour
{
    public enum Restriction
    {
        None,
        Horizontal,
        Vertical,
        PressAndHold,
    }

    public Restriction restriction = Restriction.None;

    /// <summary>Drag a copy and leave the item in place.</summary>
    public bool cloneOnDrag;

    public bool interactable = true;
}
