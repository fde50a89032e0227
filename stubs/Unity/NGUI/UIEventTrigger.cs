// Stand-in for NGUI (Unity UI plug-in): event lists per event kind.
using UnityEngine;

public partial class UIEventTrigger : MonoBehaviour
{
}
