// Stand-in for NGUI (Unity UI plug-in): centres a scroll view on one of its children.
using UnityEngine;

public partial class UICenterOnChild : MonoBehaviour
{
}
