// Stand-in for NGUI (Unity UI plug-in): an item that can be dragged and dropped.
using UnityEngine;

public partial class UIDragDropItem : MonoBehaviour
{
    public enum Restriction { None, Horizontal, Vertical, PressAndHold }
}
