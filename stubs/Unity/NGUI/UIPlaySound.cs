// Stand-in for NGUI (Unity UI plug-in): plays a sound on an event.
using UnityEngine;

public partial class UIPlaySound : MonoBehaviour
{
}
