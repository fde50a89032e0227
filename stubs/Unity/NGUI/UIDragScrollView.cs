// Stand-in for NGUI (Unity UI plug-in): forwards drags to a scroll view.
using UnityEngine;

public partial class UIDragScrollView : MonoBehaviour
{
}
