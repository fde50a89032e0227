// Stand-in for NGUI (Unity UI plug-in): the on-screen debug log.
using UnityEngine;

public partial class NGUIDebug : MonoBehaviour
{
}
