// Stand-in for NGUI (Unity UI plug-in): keeps an object anchored to a side of the screen.
using UnityEngine;

public partial class UIAnchor : MonoBehaviour
{
}
