// Stand-in for NGUI (Unity UI plug-in): plays the tweens of a target.
using UnityEngine;

public partial class UIPlayTween : MonoBehaviour
{
}
