// Stand-in for NGUI (Unity UI plug-in): moves a panel to a target position.
using UnityEngine;

public partial class SpringPanel : MonoBehaviour
{
}
