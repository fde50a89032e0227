// Stand-in for NGUI (Unity UI plug-in): a draggable, clipped list.
using UnityEngine;

public partial class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted, Custom }
}
