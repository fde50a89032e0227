// Stand-in for NGUI (Unity UI plug-in): plays the sprites of an atlas in turn.
using UnityEngine;

public partial class UISpriteAnimation : MonoBehaviour
{
}
